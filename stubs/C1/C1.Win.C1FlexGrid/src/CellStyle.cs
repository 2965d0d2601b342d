// Stand-in for ComponentOne C1.Win.C1FlexGrid (not served by any registry): cell styles and the grid's style collection.
// A style keeps only what was set on it; what a cell shows is the layering of the styles that apply to it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace C1.Win.C1FlexGrid
{
    public class CellBorder
    {
        internal Color? _color;
        internal BorderStyleEnum? _style;
        internal BorderDirEnum? _dir;
        internal int? _width;

        public Color Color { get { return _color ?? SystemColors.ControlDark; } set { _color = value; } }
        public BorderStyleEnum Style { get { return _style ?? BorderStyleEnum.Flat; } set { _style = value; } }
        public BorderDirEnum Direction { get { return _dir ?? BorderDirEnum.Both; } set { _dir = value; } }
        public int Width { get { return _width ?? 1; } set { _width = value; } }

        internal void Clear() { _color = null; _style = null; _dir = null; _width = null; }
    }

    public class CellStyle
    {
        internal readonly string _name;
        internal readonly CellStyle _basedOn;
        internal Color? _back, _fore;
        internal Font _font;
        internal TextAlignEnum? _align;
        internal ImageAlignEnum? _imageAlign;
        internal bool? _wrap;
        internal string _format;
        internal Type _dataType;
        internal int? _imageSpacing;
        internal Margins _margins;
        internal StringFormat _stringFormat;
        internal readonly CellBorder _border = new CellBorder();

        internal CellStyle(string name, CellStyle basedOn)
        {
            _name = name;
            _basedOn = basedOn;
        }

        public string Name { get { return _name; } }

        public Color BackColor
        {
            get { return _back ?? (_basedOn != null ? _basedOn.BackColor : SystemColors.Window); }
            set { _back = value; }
        }

        public Color ForeColor
        {
            get { return _fore ?? (_basedOn != null ? _basedOn.ForeColor : SystemColors.WindowText); }
            set { _fore = value; }
        }

        public Font Font
        {
            get { return _font ?? (_basedOn != null ? _basedOn.Font : System.Windows.Forms.Control.DefaultFont); }
            set { _font = value; }
        }

        public TextAlignEnum TextAlign
        {
            get { return _align ?? (_basedOn != null ? _basedOn.TextAlign : TextAlignEnum.LeftCenter); }
            set { _align = value; }
        }

        public ImageAlignEnum ImageAlign
        {
            get { return _imageAlign ?? (_basedOn != null ? _basedOn.ImageAlign : ImageAlignEnum.LeftCenter); }
            set { _imageAlign = value; }
        }

        public bool WordWrap
        {
            get { return _wrap ?? (_basedOn != null && _basedOn.WordWrap); }
            set { _wrap = value; }
        }

        public string Format
        {
            get { return _format ?? (_basedOn != null ? _basedOn.Format : null); }
            set { _format = value; }
        }

        public Type DataType
        {
            get { return _dataType ?? (_basedOn != null ? _basedOn.DataType : null); }
            set { _dataType = value; }
        }

        public int ImageSpacing
        {
            get { return _imageSpacing ?? (_basedOn != null ? _basedOn.ImageSpacing : 2); }
            set { _imageSpacing = value; }
        }

        public Margins Margins
        {
            get
            {
                if (_margins == null) _margins = _basedOn != null ? (Margins)_basedOn.Margins.Clone() : new Margins(1, 1, 1, 1);
                return _margins;
            }
            set { _margins = value; }
        }

        public StringFormat StringFormat
        {
            get
            {
                if (_stringFormat == null)
                    _stringFormat = _basedOn != null ? (StringFormat)_basedOn.StringFormat.Clone() : new StringFormat { Trimming = StringTrimming.EllipsisCharacter };
                return _stringFormat;
            }
        }

        public CellBorder Border { get { return _border; } }

        /// <summary>Forgets everything set on this style.</summary>
        public void Clear()
        {
            _back = _fore = null;
            _font = null;
            _align = null;
            _imageAlign = null;
            _wrap = null;
            _format = null;
            _dataType = null;
            _imageSpacing = null;
            _margins = null;
            _stringFormat = null;
            _border.Clear();
        }

        /// <summary>A flat style holding, for each setting, the one of the last layer that set it.</summary>
        internal static CellStyle Layer(IEnumerable<CellStyle> layers)
        {
            var r = new CellStyle(null, null);
            foreach (var s in layers)
            {
                if (s == null) continue;
                var chain = new Stack<CellStyle>();
                for (var b = s; b != null; b = b._basedOn) chain.Push(b);
                foreach (var b in chain) r.Take(b);
            }
            return r;
        }

        void Take(CellStyle s)
        {
            if (s._back.HasValue) _back = s._back;
            if (s._fore.HasValue) _fore = s._fore;
            if (s._font != null) _font = s._font;
            if (s._align.HasValue) _align = s._align;
            if (s._imageAlign.HasValue) _imageAlign = s._imageAlign;
            if (s._wrap.HasValue) _wrap = s._wrap;
            if (s._format != null) _format = s._format;
            if (s._dataType != null) _dataType = s._dataType;
            if (s._imageSpacing.HasValue) _imageSpacing = s._imageSpacing;
            if (s._margins != null) _margins = s._margins;
            if (s._stringFormat != null) _stringFormat = s._stringFormat;
            if (s._border._color.HasValue) _border._color = s._border._color;
            if (s._border._style.HasValue) _border._style = s._border._style;
            if (s._border._dir.HasValue) _border._dir = s._border._dir;
            if (s._border._width.HasValue) _border._width = s._border._width;
        }

        internal bool HasAlign { get { return _align.HasValue; } }
    }

    /// <summary>
    /// Unlike the library's CellStyleCollection, this stub has no Remove, so an added style stays
    /// until Clear rebuilds the built-in set.
    /// </summary>
    public class CellStyleCollection : IEnumerable
    {
        readonly C1FlexGrid _grid;
        readonly Dictionary<string, CellStyle> _byName = new Dictionary<string, CellStyle>(StringComparer.OrdinalIgnoreCase);

        internal CellStyleCollection(C1FlexGrid grid)
        {
            _grid = grid;
            MakeBuiltIn();
        }

        void MakeBuiltIn()
        {
            _byName.Clear();
            foreach (CellStyleEnum e in Enum.GetValues(typeof(CellStyleEnum)))
                _byName[e.ToString()] = new CellStyle(e.ToString(), null);
            var fix = this[CellStyleEnum.Fixed];
            fix.BackColor = SystemColors.Control;
            fix.ForeColor = SystemColors.ControlText;
            fix.Border.Color = SystemColors.ControlDark;
            var hl = this[CellStyleEnum.Highlight];
            hl.BackColor = SystemColors.Highlight;
            hl.ForeColor = SystemColors.HighlightText;
            this[CellStyleEnum.Focus].BackColor = SystemColors.Info;
            this[CellStyleEnum.EmptyArea].BackColor = SystemColors.AppWorkspace;
            this[CellStyleEnum.Subtotal0].BackColor = SystemColors.ControlDark;
            this[CellStyleEnum.GrandTotal].BackColor = Color.Black;
            this[CellStyleEnum.GrandTotal].ForeColor = Color.White;
        }

        public CellStyle this[CellStyleEnum style] { get { return _byName[style.ToString()]; } }

        /// <summary>The style of that name, or null.</summary>
        public CellStyle this[string name]
        {
            get { CellStyle s; return name != null && _byName.TryGetValue(name, out s) ? s : null; }
        }

        public CellStyle Normal { get { return this[CellStyleEnum.Normal]; } }
        public CellStyle Alternate { get { return this[CellStyleEnum.Alternate]; } }
        public CellStyle Fixed { get { return this[CellStyleEnum.Fixed]; } }
        public CellStyle Highlight { get { return this[CellStyleEnum.Highlight]; } }
        internal CellStyle Focus { get { return this[CellStyleEnum.Focus]; } }
        public CellStyle EmptyArea { get { return this[CellStyleEnum.EmptyArea]; } }

        /// <summary>Adds a named style (or returns the one of that name).</summary>
        public CellStyle Add(string name)
        {
            return Add(name, null);
        }

        /// <summary>Adds a named style that takes what it does not set from basedOn.</summary>
        public CellStyle Add(string name, CellStyle basedOn)
        {
            CellStyle s;
            if (_byName.TryGetValue(name, out s)) return s;
            s = new CellStyle(name, basedOn);
            _byName[name] = s;
            return s;
        }

        public bool Contains(string name) { return _byName.ContainsKey(name); }

        /// <summary>Removes the custom styles and resets the built-in ones.</summary>
        public void Clear()
        {
            MakeBuiltIn();
            _grid.LayoutChanged();
        }

        internal IEnumerable<CellStyle> All { get { return _byName.Values; } }

        public IEnumerator GetEnumerator() { return _byName.Values.GetEnumerator(); }
    }
}
