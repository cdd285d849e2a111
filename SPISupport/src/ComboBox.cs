/*
 * A combo box that draws its own items and widens its drop-down to fit the longest item's text.
 * While the list is open, each row's background, text color and font style are picked from three
 * indexes: a configurable default index, the index selected before the current one, and the row
 * under selection. A selection change records the new index and refreshes the parent so that the
 * colors are redrawn.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SPISupport
{
    class ComboBox : System.Windows.Forms.ComboBox
    {
        public ComboBox()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
            // Captures the back color at construction time, so a later change to BackColor does
            // not change the drop-down rows.
            DropDownBackgroudColor = this.BackColor;
            HighlightColor = Color.LightBlue;
            this.FlatStyle = FlatStyle.Popup;

            this.DrawItem += new DrawItemEventHandler(ComboBox_DrawItem);
            DropDown += new EventHandler(ComboBox_DropDown);
            SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
            this.ParentChanged += new EventHandler(ComboBox_ParentChanged);
        }

        void ComboBox_DropDown(object sender, EventArgs e)
        {
            Int32 Width = 0;
            foreach (Object Item in this.Items)
            {
                // The 10 added pixels leave room beside the text. For example, items measuring 40
                // and 72 pixels give a width of 82.
                Int32 TempWidth = TextRenderer.MeasureText(Item.ToString(), this.Font).Width + 10;
                if (TempWidth > Width)
                    Width = TempWidth;
            }
            // An empty list leaves DropDownWidth as it was.
            if (Width > 0)
                this.DropDownWidth = Width;
        }
        void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (sender != this) return;
                        
            // An index of -1 occurs when the edit area is drawn with no item selected, and there
            // is no text to draw for it.
            if (e.Index < 0) return;

            Color font_color = this.ForeColor;
            Color highlight_color = this.DropDownBackgroudColor;
            FontStyle font_style = FontStyle.Regular;

            bool edit_box = (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit;
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            
            if (edit_box)
            {
                highlight_color = this.BackColor;
                if (e.Font.Italic)
                    font_style = font_style | FontStyle.Italic;
            }
            else if (this.DroppedDown)
            {
                // DefaultSelectionIndex is 0 unless set, so by default the first item is shown
                // bold in white on black while the list is open.
                if (e.Index == this.DefaultSelectionIndex)
                {
                    highlight_color = Color.Black;
                    font_color = Color.White;
                    font_style = font_style | FontStyle.Bold;
                }
                else if (e.Index == this.CurrentSelectedIndex)
                {
                    highlight_color = BackColor;
                    font_style = font_style | FontStyle.Italic;
                }
            }
            // A row in the Selected state always gets HighlightColor as its background, whatever
            // was chosen above, but it keeps that earlier font color and style.
            if(selected)
            {
                highlight_color = HighlightColor;
            }
            
            // Rebuilt with the chosen font and colors, so the focus rectangle drawn below uses
            // these colors.
            e = new DrawItemEventArgs(e.Graphics, new Font(e.Font, font_style), e.Bounds, e.Index, e.State, font_color, highlight_color);

            e.Graphics.FillRectangle(new SolidBrush(highlight_color), e.Bounds);
            
            // Draw the text in the chosen font color
            e.Graphics.DrawString(this.Items[e.Index].ToString(), e.Font, new SolidBrush(font_color), new Point(e.Bounds.X, e.Bounds.Y));
            
            // If the ComboBox has focus, draw the focus rectangle around the selected item.
            e.DrawFocusRectangle();
        }

        private void ComboBox_ParentChanged(object sender, EventArgs e)
        {
        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Records the new index for DrawItem, which later shows that row in italics on the
            // control's back color.
            CurrentSelectedIndex = this.SelectedIndex;
            if (this.Parent != null)
                this.Parent.Refresh();
        }

        /// <summary>
        /// Index of the row that is drawn bold in white on black while the list is open.
        /// </summary>
        public int DefaultSelectionIndex { get; set; }
        public Color DropDownBackgroudColor { get; set; }
        public Color HighlightColor { get; set; }

        private int CurrentSelectedIndex { get; set; }
    }
}
