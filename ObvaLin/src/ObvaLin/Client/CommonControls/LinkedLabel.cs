using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ObvaLin.Client.CommonControls
{
	/// <summary>
	///  A Linked Label Control
	/// </summary>
	internal class LinkedLabel : Label
	{
		#region Fields

		private string url;
		private Color activeForeColor = Color.Red;
		private Color activeBackColor = Color.FromKnownColor( KnownColor.Control );
		private Color normalForeColor = Color.Blue;
		private Color normalBackColor = Color.FromKnownColor( KnownColor.Control );
		private Color activeBorderColor = Color.Red;
		private bool isMouseOver;

		#endregion

		#region Properties


		[ Bindable( true ),
		  Browsable( true ),
		  EditorBrowsable( EditorBrowsableState.Always ),
		  DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		public Color NormalBackColor
		{
			get { return normalBackColor; }

			set { normalBackColor = value; }
		}


		[ Bindable( true ),
		  Browsable( true ),
		  EditorBrowsable( EditorBrowsableState.Always ),
		  DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		public Color NormalForeColor
		{
			get { return normalForeColor; }

			set { normalForeColor = value; }
		}

		[ Bindable( true ),
		  Browsable( true ),
		  EditorBrowsable( EditorBrowsableState.Always ),
		  DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		public Color ActiveBackColor
		{
			get { return activeBackColor; }

			set { activeBackColor = value; }
		}

		[ Bindable( true ),
		  Browsable( true ),
		  EditorBrowsable( EditorBrowsableState.Always ),
		  DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		public Color ActiveForeColor
		{
			get { return activeForeColor; }

			set { activeForeColor = value; }
		}

		[ Bindable( true ),
		  Browsable( true ),
		  EditorBrowsable( EditorBrowsableState.Always ),
		  DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		public Color ActiveBorderColr
		{
			// Colour of the hover underline.
			get { return activeBorderColor; }

			set { activeBorderColor = value; }
		}


		private bool MouseOver
		{
			get { return isMouseOver; }

			set
			{ 
                // Colours and repaint change only on a real transition, so repeated enter or leave
                // notifications cost nothing.
                if (isMouseOver != value)
                {
                    isMouseOver = value;
                    if( isMouseOver )
                    {
                        this.ForeColor = activeForeColor;
                        this.BackColor = activeBackColor;
                    }
                    else
                    {
                        this.ForeColor = normalForeColor;
                        this.BackColor = normalBackColor;
                    }
                    // Forces OnPaintBackground to run again so the underline is added or removed.
                    this.Invalidate();
                }
			}
		}

		#endregion

		#region Constructor
		public LinkedLabel()
		{
			TextAlign = ContentAlignment.MiddleCenter;
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			ForeColor = NormalForeColor;
			BackColor = NormalBackColor;
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
		}
		#endregion

		#region Events
        
		/// <summary>
		///  OnClick Event: If a LabelClicked handler is attached it is
		///  raised; otherwise, if the url property has been set and
		///  passed validation (HasValidUrl()-check), the url is opened.
		/// </summary>
        
		/// <remarks>.
		///  Navigates to the url or uri if it is not empty.
		///  If the url is empty nothing is done on a click.
		/// </remarks>
		protected override void OnClick( EventArgs e )
		{
			if(this.Enabled)
			{
				// When a LabelClicked handler is attached, it takes the click and the Url is never
				// opened.
				if(labelClicked!=null)//if Event is not null
				{
					labelClicked(this,e);
				}
				else
				{
					// Without a handler, a click opens the Url only if it starts with an accepted
					// scheme. A disabled label does nothing on click.
					if( !string.IsNullOrEmpty( url ) && HasValidUrl() )
					{
						Process.Start( url );
					}
				}
			}
			}

		/// <summary>
		/// Paints an underline below the text if the link is hovered over
		/// </summary>
		protected override void OnPaintBackground( PaintEventArgs e )
		{
			// The rectangle is shrunk by one pixel so the underline falls on the last visible row.
			// For a 100x20 label, it runs from x=97 to x=2 at y=19.
			Rectangle rec = this.ClientRectangle;
			rec.Width -= 1;
			rec.Height -= 1;

			Brush myBrush = new SolidBrush( this.BackColor );
			// The whole client area is filled, not the shrunk rectangle, so no strip of old colour
			// is left on the right or bottom edge.
			e.Graphics.FillRectangle( myBrush, this.ClientRectangle );
			myBrush.Dispose();

			if( MouseOver )
			{
				Pen myPen = new Pen( activeBorderColor );
				e.Graphics.DrawLine( myPen, rec.X + rec.Width - 2, rec.Y + rec.Height, rec.X + 2, rec.Y + rec.Height );
				myPen.Dispose();
			}
		}
		/// <summary>
		///  MouseEnter Event : Underlines a link once the mouse is moved
		///  onto the control.
		/// </summary>

		protected override void OnMouseEnter( EventArgs e )
		{
			if(this.Enabled)
			{
				// The base call is inside the Enabled check, so MouseEnter subscribers are not
				// notified while the label is disabled.
				base.OnMouseEnter( e );
				MouseOver = true;
			}
		}

		/// <summary>
		///  MouseLeave Event : Removes the link underline once the 
		///  mouse leaves the control.
		/// </summary>

		protected override void OnMouseLeave( EventArgs e )
		{
			base.OnMouseLeave( e );
			if(this.Enabled)
			{
				// Hover state is kept if the pointer is still inside the client area when the
				// leave notification arrives.
				Point clientPoint = this.PointToClient( Control.MousePosition );
				MouseOver = this.ClientRectangle.Contains( clientPoint );
				this.Invalidate();
			}
		}

		/// <summary>
		///    Changes the mouse cursor to a hand pointer when hovering over LinkLabel
		/// </summary>

		protected override void OnMouseHover( EventArgs e )
		{
			if(this.Enabled)
			{
				base.OnMouseHover( e );
				// Cursor applies only while the pointer is over this control, so it is not reset
				// on leave.
				this.Cursor = Cursors.Hand;
			}
		}
		#endregion
		#region Private methods

		/// <summary>
		/// Checks to see if the url has one of the following prefixes:
		/// "http://" , "file://" , "mailto:", "https://" , "ftp://"
		/// </summary>
		private bool HasValidUrl()
		{
			// Prefixes are matched case-insensitively. Any other scheme, or a bare path, is
			// ignored.
			return !string.IsNullOrEmpty( url ) &&
				   ( url.StartsWith( "http://", StringComparison.OrdinalIgnoreCase ) ||
					 url.StartsWith( "https://", StringComparison.OrdinalIgnoreCase ) ||
					 url.StartsWith( "file://", StringComparison.OrdinalIgnoreCase ) ||
					 url.StartsWith( "ftp://", StringComparison.OrdinalIgnoreCase ) ||
					 url.StartsWith( "mailto:", StringComparison.OrdinalIgnoreCase )
				   );
		}
		#endregion

		#region Public Properties



		public string Url
		{
			get { return url; }
			set { url = value; }
		}
		#endregion
		#region Public Events
		private EventHandler labelClicked;
		public event EventHandler LabelClicked
		{
			// Synchronized locks on this instance, so handlers can be added or removed from any
			// thread.
			[MethodImpl( MethodImplOptions.Synchronized )]
			add
			{
				labelClicked += value;
			}
			[MethodImpl( MethodImplOptions.Synchronized )]
			remove
			{
				labelClicked -= value;
			}
		}
		#endregion
	}
}
