/*
 * Fits a 12-column by 3-row grid of square symbols into the control and lines up caption labels
 * along its top and left edge. The Symbols setter swaps the row captions, and hides the third row
 * for Tone. LayoutSymbols runs once in the constructor, again on each SizeChanged, and whenever
 * Rotated is set. It sizes the picture box first, then spaces each label list across the picture
 * box, so the lists must be filled before the first layout call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using ZALNERO.AUD.AUDTestUIPrint.Properties;

namespace ZALNERO.AUD.AUDTestUIPrint.UI
{
	public partial class SymbolTable : UserControl
	{
        /// <summary>
        /// Order in these lists decides position, because LayoutSymbols places the label at index i
        /// at spacing times i.
        /// </summary>
        private readonly List<Label> _groupLabels;
        private readonly List<Label> _columnLabels;
        private readonly List<Label> _rowLabels;
        
        private Symbols _symbols;
        [DefaultValue( Symbols.Speech )]
        [Category( "Appearance" )]
        [Browsable( true )]
        public Symbols Symbols
        {
            get { return _symbols; }
            set
            {
                _symbols = value;

                if (value == Symbols.Tone) {
                    rowLabel1.Text = Resources.HearingLevel;
                    rowLabel2.Text = Resources.UncomfortableLoudnessLevel;

                    // The picture box still keeps three rows of height, because layout divides by
                    // the full row-list count, visible or not.
                    rowLabel3.Visible = false;
                }
                else {
                    rowLabel1.Text = Resources.WordRecognitionList1;
                    rowLabel2.Text = Resources.WordRecognitionList2;
                    rowLabel3.Text = Resources.WordRecognitionList3;

                    rowLabel3.Visible = true;
                }
            }
        }
        
        public PictureBox PictureBox
        {
            get { return pictureBox; }
        }

        private bool _rotated;
        public Boolean Rotated
        {
            get { return _rotated; }
            set
            {
                _rotated = value;
                // Layout reruns at once so the swapped dimensions apply without waiting for a
                // resize.
                LayoutSymbols( null, null );
            }
        }

        private int _symbolSize;
        public int SymbolSize
        {
            get { return _symbolSize; }
            private set { _symbolSize = value; }
        }
        
        public SymbolTable()
		{
			InitializeComponent();

            _groupLabels = new List<Label>();
            _columnLabels = new List<Label>();
            _rowLabels = new List<Label>();

            // This runs before the lists are filled, which works because the setter touches only
            // the designer labels.
            Symbols = Symbols.Speech;
            
            _groupLabels.Add( groupLabel1 );
            _groupLabels.Add( groupLabel2 );
            _groupLabels.Add( groupLabel3 );
            _groupLabels.Add( groupLabel4 );
            _groupLabels.Add( groupLabel5 );
            _groupLabels.Add( groupLabel6 );
            
            _columnLabels.Add( columnLabel1 );
            _columnLabels.Add( columnLabel2 );
            _columnLabels.Add( columnLabel3 );
            _columnLabels.Add( columnLabel4 );
            _columnLabels.Add( columnLabel5 );
            _columnLabels.Add( columnLabel6 );
            _columnLabels.Add( columnLabel7 );
            _columnLabels.Add( columnLabel8 );
            _columnLabels.Add( columnLabel9 );
            _columnLabels.Add( columnLabel10 );
            _columnLabels.Add( columnLabel11 );
            _columnLabels.Add( columnLabel12 );
            
            _rowLabels.Add( rowLabel1 );
            _rowLabels.Add( rowLabel2 );
            _rowLabels.Add( rowLabel3 );
            
            // Subscribing and then calling directly lays out the initial size as well as later
            // resizes.
            SizeChanged += LayoutSymbols;
            LayoutSymbols( null, null );
		}
        
        public SymbolTable( Symbols symbols )
            : this()
        {
            // The chained constructor has already built the lists and laid out before this
            // replaces the default Speech captions.
            Symbols = symbols;
        }

        private void LayoutSymbols( Object c, EventArgs e )
        {
            int width = Width;
            int height = Height;

            if (Rotated) {
                // Swapping lets the same fitting math serve a control drawn turned on its side.
                width = Height;
                height = Width;
            }

            int availableWidth = width - pictureBox.Left;
            int availableHeight = height - pictureBox.Top;

            // Example: width 500 with pictureBox.Left 20 gives 480/12 = 40; height 200 with Top 50
            // gives 150/3 = 50; SymbolSize becomes 40 and the picture 480 by 120.
            int sizeByWidth = (int)Math.Floor( availableWidth / 12d );
            int sizeByHeight = (int)Math.Floor( availableHeight / 3d );

            SymbolSize = Math.Min( sizeByWidth, sizeByHeight );
            pictureBox.Width = SymbolSize * 12;
            pictureBox.Height = SymbolSize * 3;

            // With a 480-wide picture, groups are 80 apart, each spanning two columns and nudged 3
            // pixels right; column and row spacing both equal SymbolSize.
            int groupSpacing = pictureBox.Width / _groupLabels.Count;
            for (int i = 0; i < _groupLabels.Count; i++)
                _groupLabels[i].Left = groupSpacing * i + pictureBox.Left + 3;

            int columnSpacing = pictureBox.Width / _columnLabels.Count;
            for (int i = 0; i < _columnLabels.Count; i++) {
                _columnLabels[i].Left = columnSpacing * i + pictureBox.Left;
                _columnLabels[i].Top = 14;
            }

            int rowSpacing = pictureBox.Height / _rowLabels.Count;
            for (int i = 0; i < _rowLabels.Count; i++) {
                _rowLabels[i].Left = 0;
                _rowLabels[i].Top = rowSpacing * i + pictureBox.Top;
            }
        }
	}
}
