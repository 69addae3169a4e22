/*
 * Shows a horizontal strip of thumbnails for TestData items (videos and images), sorted by
 * creation time and paged by a start offset. Items are collected in testDataList, and every
 * rebuild of the strip goes through InsertDataInImageList, which draws thumbnails from the offset
 * onward and refreshes the buttons. The back and forward buttons and the Left, Right, Home and End
 * keys move that offset. A Changed event from a shown item redraws only that item's thumbnail.
 * Selections and clicks are passed on through OnMouseClickDelegate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZenveNo.UI;
using ZALNERO.VO.Common;
using ZALNERO.VO.Data;
using ZALNERO.VO.Media;
using ZALNERO.VO.VOUIControls.Properties;
using Fonts = ZenveNo.UI.Fonts;
using System.IO;

namespace ZALNERO.VO.VOUIControls
{
    public class ImagePreviewComponent : System.Windows.Forms.UserControl, IImagePreview
    {
        /// <summary>
        /// Builds the composite picture for non-video items in CreateImageThumbnail.
        /// </summary>
        private ImageTool imageTool = new ImageTool();

        /// <summary>
        /// Orders items by CreatedDateTime, oldest first, so thumbnail numbers follow creation
        /// order.
        /// </summary>
        protected class CompareTestData : IComparer<TestData>
        {
            #region IComparer Members

            public int Compare(TestData x, TestData y)
            {
                var xDateTime = x.CreatedDateTime;
                var yDateTime = y.CreatedDateTime;
                return xDateTime.CompareTo(yDateTime);
            }

            #endregion
        }

        /// <summary>
        /// Holds every added item, not just the visible page; InsertDataInImageList sorts it in
        /// place on each rebuild.
        /// </summary>
        protected List<TestData> testDataList = new List<TestData>();

        /// <summary>
        /// Position in the sorted list of the first thumbnail shown; 0 means the strip starts at
        /// the oldest item.
        /// </summary>
        protected int index;
        /// <summary>
        /// List view index of the item whose selection last changed, or -1 until any selection
        /// happens.
        /// </summary>
        protected int indexListview = -1;
        /// <summary>
        /// Thumbnail width-to-height ratio; it is 1 until the first rebuild sets it to 1.2.
        /// </summary>
        private double anamorph = 1;

        public event OnMouseClick OnMouseClickDelegate;

        private System.ComponentModel.IContainer components;
        private ZenveNo.UI.TableLayoutPanel tableLayoutPanel;
        private ZenveNo.UI.IconButton iconButtonBack;
        private ZenveNo.UI.IconButton iconButtonForward;
        private ZenveNo.UI.ListView imagePreviewListview;

        /// <summary>
        /// SetUI must run after InitializeComponent, because the designer code sets both button
        /// images to null.
        /// </summary>
        public ImagePreviewComponent()
        {
            InitializeComponent();
            SetUI();
        }

        /// <summary>
        /// Counts how many thumbnails of width height × anamorph fit across the list view. For
        /// example, a 600×100 client area with ratio 1.2 gives 600 / 120 = 5.
        /// </summary>
        protected int CurrentlyDisplayedItemCount
        {
            get
            {
            	Rectangle clientRect = imagePreviewListview.ClientRectangle;
                return (int)(clientRect.Width/(imagePreviewListview.ClientRectangle.Height*anamorph));
            }
        }

        protected int ItemCount
        {
            get
            {
                return testDataList.Count;
            }
        }

        /// <summary>
        /// Null is ignored. Adding the same object twice lists it twice and subscribes its Changed
        /// handler twice.
        /// </summary>
        protected void AddItem(TestData testData)
        {
            if (testData != null)
            {
            	testDataList.Add(testData);
                testData.Changed += TestData_Changed;
            }
        }

        /// <summary>
        /// Unsubscribes before clearing, so removed items can no longer trigger thumbnail redraws.
        /// </summary>
        protected void RemoveAllItems()
        {
            foreach (TestData testData in testDataList)
            {
                testData.Changed -= TestData_Changed;
            }

            testDataList.Clear();
        }

        /// <summary>
        /// Returns the Tag of the first selected item, or null when nothing is selected or the Tag
        /// is not TestData.
        /// </summary>
        protected TestData GetCurrentValue()
        {
            if (imagePreviewListview.SelectedItems.Count == 0)
                return null;

            TestData testdata = null;

            try
            {
            	ListViewItem item = imagePreviewListview.SelectedItems[0];
                if (item != null) testdata = (TestData) item.Tag;
                
            }
            catch{}
            return testdata;
        }

        /// <summary>
        /// Moves keyboard focus, without selecting, to the item holding testData. Paging rebuilds
        /// the items, so the old item object is gone.
        /// </summary>
        private void ChangeItem(TestData testData)
        {
            if (testData == null) return;
            foreach (ListViewItem itemone in imagePreviewListview.Items)
            {
                if (((TestData)itemone.Tag).Equals(testData))
                {
                    imagePreviewListview.FocusedItem = itemone;
                    break;
                }
            }
        }
        
        private void SetUI()
        {
            imagePreviewListview.MultiSelect = false;
            imagePreviewListview.View = View.LargeIcon;
            imagePreviewListview.Scrollable = false;
            imagePreviewListview.ShowItemToolTips = true;
            iconButtonBack.Image = Resources.Left_18x94_Green;
            iconButtonForward.Image = Resources.Right_18x94_Green;
        }

        /// <summary>
        /// Rebuilds the whole page from nostart on, so nostart must be between 0 and Count. An
        /// empty list only clears the items and leaves the buttons as they were.
        /// </summary>
        private void InsertDataInImageList(List<TestData> imageListFromFiles, int nostart)
        {
            imagePreviewListview.Items.Clear();
            
            if (imageListFromFiles.Count <= 0) return;
            imageListFromFiles.Sort(new CompareTestData());
            List<TestData> range = imageListFromFiles.GetRange(nostart, imageListFromFiles.Count - nostart);
            // Labels are 1-based positions in the full sorted list, so with nostart 3 the first
            // thumbnail reads "4".
            int no = 1 + nostart;

            ImageList imageList = new ImageList();
            imageList.ColorDepth = ColorDepth.Depth32Bit;
            
            foreach (TestData testData in range)
            {
                Image image = CreateImageThumbnail(testData, no.ToString());
                image.Tag = testData;
                imageList.Images.Add(image);
                no++;
            }
            // The ratio ends up as 2.0 - 0.8 = 1.2, so a 100-pixel-high view gets 120×100
            // thumbnails.
            anamorph = 0.8;
            anamorph = 2.0 - anamorph;
            imageList.ImageSize = new Size((int)(this.imagePreviewListview.ClientRectangle.Height * anamorph), this.imagePreviewListview.ClientRectangle.Height);
            imagePreviewListview.LargeImageList = imageList;
            
            // Item i points at image i and at range[i], because images were added in range order.
            for (int i = 0; i < imageList.Images.Count; i++)
            {
                ListViewItem item = new ListViewItem();
                item.Tag = range[i];
                item.ImageIndex = i;
                item.ToolTipText = range[i].Comment;
                imagePreviewListview.Items.Add(item);
            }
            
            SetButtonVisibility();
            
        }

        /// <summary>
        /// Returns the same 1.2-ratio size used by InsertDataInImageList and sets anamorph as that
        /// method does. Example: height 80 gives 96×80.
        /// </summary>
        private Size CalculateMaxImageThumbSize()
        {
            anamorph = 0.8;
            anamorph = 2.0 - anamorph;
            Rectangle clientRect = imagePreviewListview.ClientRectangle;
            return new Size((int)(clientRect.Height * anamorph), imagePreviewListview.ClientRectangle.Height);
        }

        /// <summary>
        /// Any Type other than the video name is drawn as ImageData. The number text is drawn at
        /// the top-left corner, and a type icon sits bottom-right.
        /// </summary>
        private Image CreateImageThumbnail(TestData testData, string test)
        {
            HiPerfTimer pt = new HiPerfTimer();
            pt.Start();
            float heightFactor = 0.3f;
            

            Image imageResult = null;

            Image img = null;

            // Type is a string, so it is matched against the enum member's name.
            if (testData.Type == TestData.TypeTest.Video.ToString())
            {
                try
                {
                    if (File.Exists(((VideoData)testData).Video))
                        imageResult = FrameGrabber.GetFrameFromVideo(((VideoData)testData).Video, 0.2);
                    else
                        imageResult = Resources.filenotfound;
                    
                    img = Common.Resource.Video;
                    Graphics g = Graphics.FromImage(imageResult);
                    // The icon is a square with side 30% of the image height, touching the
                    // bottom-right corner. For a 200×100 frame that is a 30×30 square at (170,
                    // 70).
                    g.DrawImage(img, new Rectangle(imageResult.Width - (int)(imageResult.Height * heightFactor), imageResult.Height - (int)(imageResult.Height * heightFactor), (int)(imageResult.Height * heightFactor), (int)(imageResult.Height * heightFactor)));
                    g.DrawString(test, Fonts.NumbersLarge, Brushes.White, new Point(2, 2));
                    g.Dispose();
                }
                catch (Exception)
                {
                    // A video that cannot be read (or drawn on) gets the file-not-found image too,
                    // so the caller still has an image to tag and show.
                    imageResult = Resources.filenotfound;
                }
            }
            else
            {
                imageResult = imageTool.Combine(testData as ImageData);
                img = Common.Resource.camera;
                Graphics g = Graphics.FromImage(imageResult);
                g.DrawImage(img, new Rectangle(imageResult.Width - (int)(imageResult.Height * heightFactor), imageResult.Height - (int)(imageResult.Height * heightFactor), (int)(imageResult.Height * heightFactor), (int)(imageResult.Height * heightFactor)));
                g.DrawString(test, Fonts.NumbersLarge, Brushes.White, new Point(2, 2));
                g.Dispose();
            }

            pt.Stop();

            return imageResult;
        }


        /// <summary>
        /// Index can reach ItemCount, which leaves an empty page.
        /// </summary>
        private void next1_Click(object sender, EventArgs e)
        {
            if (index < ItemCount)
            {
                index += 1;
                InsertDataInImageList(testDataList, index);
            }

            SetButtonVisibility();
        }

        /// <summary>
        /// Forward stays enabled while index - 1 ≤ ItemCount - visible count. With 10 items and 5
        /// visible, index 6 keeps it on and index 7 turns it off.
        /// </summary>
        private void SetButtonVisibility()
        {
            iconButtonForward.Enabled = index - 1 <= ItemCount - CurrentlyDisplayedItemCount;
            iconButtonBack.Enabled = index > 0;
        }

        private void previous1_Click(object sender, EventArgs e)
        {
            if (index > 0)
            {
                index -= 1;
                InsertDataInImageList(testDataList, index);
            }
        }

        /// <summary>
        /// The rebuild returns early on the now-empty list without touching the buttons, so
        /// SetButtonVisibility has to be called here.
        /// </summary>
        public void Clear()
        {
            RemoveAllItems();
            index = 0;
            InsertDataInImageList(testDataList, 0);
            SetButtonVisibility();
        }

        /// <summary>
        /// Adds without redrawing; callers finish a batch with EndRange.
        /// </summary>
        public void AddRange(TestData image)
        {
            AddItem(image);
        }

        /// <summary>
        /// Scrolls so the newest items fill the strip: 12 items with 5 visible gives index 7,
        /// showing items 8–12. Listeners then get a left click with null data.
        /// </summary>
        public void EndRange()
        {
            index = testDataList.Count - CurrentlyDisplayedItemCount;
            if (index < 0) index = 0;
            InsertDataInImageList(testDataList, index);
            SetButtonVisibility();

            if (OnMouseClickDelegate != null)
            {
                OnMouseClickDelegate(MouseButtons.Left, null);
            }
        }

        /// <summary>
        /// Like AddRange followed by EndRange, but redraws right away and raises no click.
        /// </summary>
        public void Add(TestData image)
        {
            AddItem(image);
            index = testDataList.Count - CurrentlyDisplayedItemCount;
            if (index < 0) index = 0;
            InsertDataInImageList(testDataList, index);
        }

        /// <summary>
        /// Rebuilding the page re-reads each item's Comment into its tooltip and redraws every
        /// thumbnail.
        /// </summary>
        public void UpdateTooltips()
        {
            InsertDataInImageList(testDataList, index);
        }

        /// <summary>
        /// The visible count depends on the client size, so the buttons are re-evaluated;
        /// thumbnails keep their old size.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            SetButtonVisibility();
            base.OnSizeChanged(e);
        }

        private void ImagePreviewListview_DoubleClick(object sender, MouseEventArgs e)
        {
            TestData tData = GetCurrentValue();
            if (tData != null && tData.Type == TestData.TypeTest.Image.ToString()) { ImageData imageData = (ImageData)tData; }
        }

        /// <summary>
        /// Data may be null if the click selected nothing.
        /// </summary>
        private void ImagePreviewListview_Click(object sender, MouseEventArgs e)
        {
            if (OnMouseClickDelegate != null)
                OnMouseClickDelegate(e.Button, GetCurrentValue());
        }

        private void ButtonNext2Click(object sender, EventArgs e)
        {
            next1_Click(null, null);
        }

        private void ButtonPrevious2Click(object sender, EventArgs e)
        {
            previous1_Click(null, null);
        }

        /// <summary>
        /// Records the index on deselection as well, but notifies listeners only when an item
        /// becomes selected.
        /// </summary>
        private void ImagePreviewListviewItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            indexListview = e.ItemIndex;

            if (e.IsSelected && OnMouseClickDelegate != null)
            {
                OnMouseClickDelegate(MouseButtons.Left, GetCurrentValue());
            }
        }

        /// <summary>
        /// Pages by one when the selection is at the edge of the strip. The key is always passed on
        /// to the base, so the list view still moves its own selection.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Left)
            {
                if (imagePreviewListview.SelectedItems != null && imagePreviewListview.SelectedItems.Count >= 1)
                {
                    if (indexListview == 0)
                    {
                        previous1_Click(null, null);
                    }
                }
            }
            else if (keyData == Keys.Right)
            {
                if (imagePreviewListview.SelectedItems != null && imagePreviewListview.SelectedItems.Count >= 1)
                {
                    // Pages when the selected item is second to last on screen; with 5 visible
                    // that is list view index 3. The selected data is saved first because the
                    // rebuild replaces all items.
                    if (indexListview + 1 == this.CurrentlyDisplayedItemCount - 1)
                    {
                        TestData save = GetCurrentValue();
                        
                        next1_Click(null, null);
                        ChangeItem(save);
                    }
                }
            }
            else if (keyData == Keys.End)
            {
                if (ItemCount > 0 && CurrentlyDisplayedItemCount > 0)
                {
                    index = ItemCount - CurrentlyDisplayedItemCount;
                    if (index < 0) index = 0;
                    InsertDataInImageList(testDataList, index);
                }
            }
            else if (keyData == Keys.Home)
            {
                if (ItemCount > 0 && CurrentlyDisplayedItemCount > 0)   
                {
                    index = 0;
                    InsertDataInImageList(testDataList, index);
                }
            }
            
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Replaces only the changed item's image, at the same list view position. Its label is
        /// position + page start + 1, which matches InsertDataInImageList. An item not on the
        /// current page changes nothing.
        /// </summary>
        private void TestData_Changed(TestData tData)
        {
            HiPerfTimer pt = new HiPerfTimer();
            pt.Start();
            
            // This local counter hides the paging field, which is why the label reads this.index.
            int index = 0;
            foreach (ListViewItem item in imagePreviewListview.Items)
            {
                TestData itemData = item.Tag as TestData;
                if (itemData == tData)
                {
                    ImageList _imageListTemp = new ImageList();

                    // A scratch ImageList at thumbnail size holds the new picture before it is
                    // copied into the shown list.
                    _imageListTemp.Images.Add(CreateImageThumbnail(tData, (index + 1 + this.index).ToString()));
                    _imageListTemp.ImageSize = CalculateMaxImageThumbSize();
                    imagePreviewListview.LargeImageList.Images[index] = _imageListTemp.Images[0];
                    
                    imagePreviewListview.Invalidate();
                }
                index++;
            }
            
            pt.Stop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out back, list view and forward in table columns 0, 1 and 2 and wires the button
        /// and list view events.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImagePreviewComponent));
            this.tableLayoutPanel = new ZenveNo.UI.TableLayoutPanel();
            this.iconButtonBack = new ZenveNo.UI.IconButton();
            this.iconButtonForward = new ZenveNo.UI.IconButton();
            this.imagePreviewListview = new ZenveNo.UI.ListView();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.iconButtonBack, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.iconButtonForward, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.imagePreviewListview, 1, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // iconButtonBack
            // 
            resources.ApplyResources(this.iconButtonBack, "iconButtonBack");
            this.iconButtonBack.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            this.iconButtonBack.Image = null;
            this.iconButtonBack.ImageTransparentColor = System.Drawing.Color.Empty;
            this.iconButtonBack.Name = "iconButtonBack";
            this.iconButtonBack.Click += new System.EventHandler(this.ButtonPrevious2Click);
            // 
            // iconButtonForward
            // 
            resources.ApplyResources(this.iconButtonForward, "iconButtonForward");
            this.iconButtonForward.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            this.iconButtonForward.Image = null;
            this.iconButtonForward.ImageTransparentColor = System.Drawing.Color.Empty;
            this.iconButtonForward.Name = "iconButtonForward";
            this.iconButtonForward.Click += new System.EventHandler(this.ButtonNext2Click);
            // 
            // imagePreviewListview
            // 
            this.imagePreviewListview.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.imagePreviewListview, "imagePreviewListview");
            this.imagePreviewListview.Name = "imagePreviewListview";
            this.imagePreviewListview.UseCompatibleStateImageBehavior = false;
            this.imagePreviewListview.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ImagePreviewListview_DoubleClick);
            this.imagePreviewListview.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ImagePreviewListview_Click);
            this.imagePreviewListview.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.ImagePreviewListviewItemSelectionChanged);
            // 
            // ImagePreviewComponent
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ImagePreviewComponent";
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
