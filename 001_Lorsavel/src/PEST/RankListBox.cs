using System;
using System.Windows.Forms;

namespace PEST
{
	/// <summary>
	/// List box that keeps its sibling RankListBoxes in step.
	/// </summary>
	public class RankListBox : ListBox
	{
		public RankListBox()
		{
		    // Add our event handler to the list box level event handler chain.
			this.SelectedIndexChanged += new EventHandler( this.UpdateSelectedIndex );
			this.MouseMove += new MouseEventHandler( this.UpdateMoveScroll );
			this.MouseUp += new MouseEventHandler( this.UpdateMoveScroll );
			this.MouseDown += new MouseEventHandler( this.UpdateMoveScroll );
		}
		
		public void UpdateSelectedIndex( object sender, EventArgs e )
		{
			int index;

			// Update the selected index on our sibling list boxes.
			index = this.SelectedIndex;

            for (int j = 0; j < this.Parent.Controls.Count; ++j)
            {
                Control cObj = this.Parent.Controls[j];
                if (cObj is RankListBox)
                {
                    // Since our control is a RankListBox, we're safe to cast it to one.
                    RankListBox objSibling = (RankListBox)this.Parent.Controls[j];
                    // A sibling with fewer items keeps its own selection rather than getting an
                    // index out of range; this box is also among the siblings, so it sets its own
                    // index again.
                    if (index < objSibling.Items.Count)
                        objSibling.SelectedIndex = index;
                }
            }
		}

        /// <summary>
        /// Runs on every mouse move, press and release, since a list box raises no scroll event;
        /// siblings take this box's top row when they have that many items.
        /// </summary>
        public void UpdateMoveScroll(object sender, MouseEventArgs e)
        {
            int topIndex;

            // Update the scroll bars on our sibling list boxes.
            topIndex = this.TopIndex;

            for (int j = 0; j < this.Parent.Controls.Count; ++j)
            {
                Control cObj = this.Parent.Controls[j];
                if (cObj is RankListBox)
                {
                    // Since our control is a RankListBox, we're safe to cast it to one.
                    RankListBox objSibling = (RankListBox)this.Parent.Controls[j];
                    if (topIndex < objSibling.Items.Count)
                        objSibling.TopIndex = topIndex;
                }
            }
        }
	}
}
