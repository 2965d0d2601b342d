/*
 * Carries the grid Row for a tree-view node event plus a Cancel flag that handlers can set.
 */
using System;
using C1.Win.C1FlexGrid;

namespace EMP.Ext
{
    public class BeatTreeViewNodeEventArgs : EventArgs
    {
        public Row row;
        public bool Cancel;
        public BeatTreeViewNodeEventArgs(Row row)
        {
            this.row = row;
        }
    }
}
