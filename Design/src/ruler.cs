/*
 * A PictureBox subclass that draws a ruler scale: each paint outlines the control, then draws long
 * ticks at 20, 60, 100 and so on, short ticks at 10, 30, 50 and so on, and numbers 1, 2, 3 at 40,
 * 80, 120 along the length axis. Resize pins the thickness to 20 pixels, and a size change
 * invalidates the whole control so the scale is redrawn. Direction picks which axis is the length.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Design
        {
        /// <summary>
        /// Summary description for ruler.
        /// </summary>
        public class ruler : System.Windows.Forms.PictureBox
                {
                // Direction of the ruler (Default is horizontal).
                private RulerDirection _direction;

                /// <summary>
                /// Required designer variable.
                /// </summary>
                private System.ComponentModel.Container components = null;

                public ruler()
                        {
                        // This call is required by the Windows.Forms Designer.
                        InitializeComponent();
                        // Horizontal is set after InitializeComponent has already attached the
                        // Resize handler.
                        _direction = RulerDirection.Horizontal;
                        }

                /// <summary>
                /// Clean up any resources being used.
                /// </summary>
                protected override void Dispose(bool disposing)
                        {
                        // The container is only disposed on an explicit Dispose, not from a
                        // finalizer.
                        if (disposing)
                                {
                                if (components != null)
                                        {
                                        components.Dispose();
                                        }
                                }
                        base.Dispose(disposing);
                        }

                #region Component Designer generated code
                /// <summary>
                /// Required method for Designer support - do not modify
                /// the contents of this method with the code editor.
                /// </summary>
                private void InitializeComponent()
                        {
                this.BackColor = System.Drawing.SystemColors.ControlLightLight;
                this.Name = "ruler";
                this.Resize += new System.EventHandler(this.ruler_Resize);
                this.SizeChanged += new System.EventHandler(this.ruler_SizeChanged);
                this.Paint += new System.Windows.Forms.PaintEventHandler(this.ruler_Paint);

                        }
                #endregion

                private void ruler_Resize(object sender, System.EventArgs e)
                        {
                        // Only the cross axis is fixed at 20 pixels, so the length still follows
                        // the layout; a vertical ruler keeps its height and a horizontal one its
                        // width.
                        if (_direction == RulerDirection.Vertical)
                                this.Width = 20;
                        else
                            this.Height = 20;
                        }


                private void ruler_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
                        {
                        int i = 0;
                        float lPos,sLoc;
                        SizeF sz;
                        Graphics g = e.Graphics;
                        StringFormat sFormat = new StringFormat();

                        // Width - 1 and Height - 1 keep the one-pixel outline's right and bottom
                        // edges inside the client area.
                        g.DrawRectangle(new Pen(System.Drawing.Color.Black,1), 0, 0, this.Width - 1, this.Height - 1); 
                        if (_direction == RulerDirection.Vertical)
                                {
                                // This flag runs the label text top to bottom, so the measured
                                // width and height trade roles when centring below.
                                sFormat.FormatFlags = (StringFormatFlags.DirectionVertical);

                                // Integer division gives the centre of the cross axis; a width of
                                // 20 puts every tick and label on x = 10.
                                lPos = (Width/2);
                                // Long ticks span 7 pixels across the centre line; with a height
                                // of 100 they fall at 20 and 60.
                                for (sLoc = 20; sLoc < this.Height;sLoc+=40f)
                                        g.DrawLine(System.Drawing.SystemPens.ControlText, lPos-3.5f, sLoc, lPos+3.5f, sLoc);
                                // Short ticks span 4 pixels at odd multiples of 10, so they never
                                // land on a long tick.
                                for (sLoc = 10; sLoc < this.Height;sLoc+=20f)
                                        g.DrawLine(System.Drawing.SystemPens.ControlText, lPos-2f, sLoc, lPos+2f, sLoc);

                                i = 1;
                                // Labels sit between the long ticks; label 1 is centred on y = 40,
                                // offset by half its measured width because the text is rotated.
                                for (sLoc = 40; sLoc < this.Height;sLoc+=40f)
                                        {  
                                      sz = g.MeasureString(i.ToString(),this.Font);
                                        g.DrawString(i.ToString(), this.Font, System.Drawing.SystemBrushes.ControlText, lPos - sz.Height/2, sLoc - sz.Width/2, sFormat);
                                        i++;
                                        }
                                }
                        else
                                {
                                // The horizontal case uses the same spacing along the width,
                                // centred on half the height.
                                lPos = (Height/2);
                                for (sLoc = 20; sLoc < this.Width;sLoc+=40f)
                                        g.DrawLine(System.Drawing.SystemPens.ControlText, sLoc, lPos - 3.5f, sLoc, lPos + 3.5f);

                                i = 1;
                                for (sLoc = 40; sLoc < this.Width;sLoc+=40f)
                                        {   
                                      sz = g.MeasureString(i.ToString(),this.Font);
                                        // No StringFormat is passed here, so the labels read
                                        // horizontally.
                                        g.DrawString(i.ToString(), this.Font, System.Drawing.SystemBrushes.ControlText, sLoc - sz.Width/2, lPos - sz.Height/2);
                                        i++;
                                        }
                                for (sLoc = 10; sLoc < this.Width;sLoc+=20f)
                                        g.DrawLine(System.Drawing.SystemPens.ControlText, sLoc, lPos-2, sLoc, lPos+2);
                                }
                        }

                private void ruler_SizeChanged(object sender, System.EventArgs e)
                        {    
                        // Invalidating the full client rectangle makes the next Paint redraw every
                        // tick for the new length.
                        Rectangle r = new Rectangle(0,0,this.Width,this.Height);
                        this.Invalidate(r);
                        }
                
                public RulerDirection Direction
                        {
                                get {return _direction;}
                                // The setter neither resizes nor repaints; the new thickness
                                // applies on the next Resize and the new layout on the next Paint.
                                set {_direction = value;}
                        }
                }
        }
