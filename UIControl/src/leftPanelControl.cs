/*
 * Collapses and restores the panels of a C1SplitContainer used as a stacked side bar. Each panel's
 * state is kept in its Tag as "Recover" or "Downsize", and the container's Tag holds its own
 * state. The static entry points call setLeftPanel or setLeftPanelInit. Collapsing sets a panel's
 * SizeRatio to a 22-pixel header share through panelSizeCalculate. Restoring resets every ratio
 * and then collapses the other closed panels again by recursion. Collapsing the last open panel
 * docks the container to the top, sized to its headers.
 */
using C1.Win.C1SplitContainer;
using System.Collections.Generic;
using System.Windows.Forms;

namespace UIControl
{
    public class leftPanelControl
    {
        /// <summary>
        /// 集合面板控制
        /// </summary>
        /// <param name="c1SplitContainer"></param>
        /// <param name="selectPanel"></param> 
        public static void setting(C1SplitContainer c1SplitContainer, C1SplitterPanel selectPanel)
        {
            // The instance has no fields, so all state between calls lives in the Tag values of
            // the panels and the container.
            leftPanelControl m_leftPanelControl = new leftPanelControl();
            m_leftPanelControl.setLeftPanel(c1SplitContainer, selectPanel);
        }

        /// <summary>
        /// 集合面板參數初始化
        /// </summary>
        /// <param name="c1SplitContainer"></param> 
        public static void init(C1SplitContainer c1SplitContainer, bool changeTag)
        {
            leftPanelControl m_leftPanelControl = new leftPanelControl();
            m_leftPanelControl.setLeftPanelInit(c1SplitContainer, changeTag);
        }

        enum CalculateType
        {
            small = 0,
            lastlarge = 1
        };

        /// <summary>
        /// 設置左邊工具欄
        /// </summary>
        /// <param name="c1SplitContainer"></param>
        private void setLeftPanel(C1SplitContainer c1SplitContainer, C1SplitterPanel selectPanel)
        {
            //恢復
            List<int> recoverList = new List<int>();
            //縮小
            List<int> downsizeList = new List<int>();

            // Stays -1 if no panel's Name matches selectPanel's Name.
            int selectIndex = -1;

            int panelHeight = 22;

            for (int i = 0; i < c1SplitContainer.Panels.Count; i++)
            {
                C1SplitterPanel panel = c1SplitContainer.Panels[i];
                if (panel.Name == selectPanel.Name)
                {
                    selectIndex = i;
                }
                if (panel.Tag == "Recover")
                {
                    recoverList.Add(i);
                }
                else if (panel.Tag == "Downsize")
                {
                    downsizeList.Add(i);
                }
            }

            if (selectPanel.Tag == "Recover")
            {
                // When the only open panel is collapsed, the ratios are reset and the container
                // itself shrinks to the header strip.
                if (recoverList.Count == 1)
                {
                    setLeftPanelInit(c1SplitContainer, false);

                    c1SplitContainer.Dock = DockStyle.Top;
                    // Fits every header plus the splitters between them; with 4 panels and
                    // SplitterWidth 1 this is 4*22 + 3*1 = 91.
                    c1SplitContainer.Height = c1SplitContainer.Panels.Count * panelHeight + (c1SplitContainer.Panels.Count - 1) * c1SplitContainer.SplitterWidth;

                    selectPanel.Tag = "Downsize";
                    c1SplitContainer.Tag = "Downsize";
                    return;
                }
                else
                {
                    // If the selected panel is the last open one, the open panel before it gets
                    // the lastlarge share, which leaves room for the headers from selectIndex to
                    // the end; with 5 panels and selectIndex 3, minusCount is 2.
                    if (recoverList[recoverList.Count - 1] == selectIndex)
                    {
                        panelResizeLL(c1SplitContainer.Panels[recoverList[recoverList.Count - 2]], c1SplitContainer.Panels.Count - selectIndex);
                    }

                    panelResizeS(selectPanel);

                    // Each collapsed panel's ratio is recomputed from its current SizeRatio and
                    // Height after the selected panel shrank.
                    foreach (int item in downsizeList)
                    {
                        panelResizeS(c1SplitContainer.Panels[item]);
                    }

                    selectPanel.Tag = "Downsize";
                }
            }
            else if (selectPanel.Tag == "Downsize")
            {
                // A container tagged Downsize was docked to the top by the collapse-all branch, so
                // it fills again before the panels are restored.
                if (c1SplitContainer.Tag == "Downsize")
                {
                    c1SplitContainer.Dock = DockStyle.Fill;
                }

                // This resets all ratios and marks every panel Recover; downsizeList was built
                // before this call, so it still lists the panels to collapse again.
                setLeftPanelInit(c1SplitContainer, true);
                foreach (int item in downsizeList)
                {
                    if (selectIndex != item)
                    {
                        // That panel is now tagged Recover, so the recursive call takes the
                        // Recover branch and collapses it again.
                        setLeftPanel(c1SplitContainer, c1SplitContainer.Panels[item]);
                    }
                    else
                    {
                        if (c1SplitContainer.Tag == "Downsize")
                        {
                            // This runs only when restoring from the collapse-all state; the
                            // container Tag is reset so the branch runs at most once per restore.
                            panelResizeLL(c1SplitContainer.Panels[selectIndex], c1SplitContainer.Panels.Count - selectIndex);
                            c1SplitContainer.Tag = "Recover";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 縮小Panel
        /// </summary>
        /// <param name="c1Panel"></param>
        private void panelResizeS(C1SplitterPanel c1Panel)
        {
            panelSizeCalculate(c1Panel, CalculateType.small, 0);
        }

        /// <summary>
        /// 縮小最有一個Panel
        /// </summary>
        /// <param name="c1Panel"></param>
        private void panelResizeLL(C1SplitterPanel c1Panel, int minusCount)
        {
            panelSizeCalculate(c1Panel, CalculateType.lastlarge, minusCount);
        }

        /// <summary>
        /// 計算Panel所需Size
        /// </summary>
        /// <param name="c1Panel"></param>
        /// <param name="CalculateMode"></param>
        private void panelSizeCalculate(C1SplitterPanel c1Panel, CalculateType CalculateMode, int minusCount)
        {
            int panelHeight = 22;
            // Derives the full height from the panel's share before Height is overwritten; a
            // 75-pixel panel at SizeRatio 25 gives 300.
            double fullHeight = (100 / c1Panel.SizeRatio) * c1Panel.Height;
            c1Panel.Height = 108;
            switch (CalculateMode)
            {
                case CalculateType.small:
                    // With fullHeight 300 this gives 22 / 300 * 100 ≈ 7.33 percent.
                    c1Panel.SizeRatio = (panelHeight / fullHeight) * 100;
                    break;
                case CalculateType.lastlarge:
                    // This leaves header room for the minusCount panels below. For example, with
                    // fullHeight 300 and minusCount 2, (300 - 44) / 300 * 100 ≈ 85.3 percent.
                    c1Panel.SizeRatio = ((fullHeight - (minusCount * panelHeight)) / fullHeight) * 100;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 初始化集合面板Size
        /// </summary>
        /// <param name="c1SplitContainer"></param>
        private void setLeftPanelInit(C1SplitContainer c1SplitContainer, bool changeTag)
        {
            double c1SplitCount = c1SplitContainer.Panels.Count;
            foreach (C1SplitterPanel item in c1SplitContainer.Panels)
            {
                // Each panel gets 100 divided by the number of panels from it to the end, and the
                // last one gets 50; with 3 panels the ratios are 33.3, 50 and 50.
                item.SizeRatio = c1SplitCount == 1 ? 50 : 100 / c1SplitCount;
                if (changeTag)
                {
                    item.Tag = "Recover";
                }
                c1SplitCount--;
            }
        }
    }
}
