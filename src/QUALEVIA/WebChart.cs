/*
 * Draws a pie, bar or line chart from a DataTable onto a GDI+ bitmap, saves it as a JPEG in a
 * folder of the web application and renders an img tag for it. Column 0 of each row gives a label
 * and column 1 a numeric value. The caller sets DataSource and the layout properties, then calls
 * DataBind, which picks a draw method by ChartMode, writes the file and records its URL in
 * strImageUrl; Render later emits the tag only if that file exists. The draw methods and their
 * helpers share the image and g fields instead of passing them, so drawStr, drawAccount and
 * drawResult work only while a draw method runs inside DataBind. Errors raised while drawing or
 * saving are written into the page response instead of being thrown.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing; 
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace QUALEVIA
{
    [
    DefaultProperty("Text"),
    ToolboxData("<{0}:WebChart runat=server></{0}:WebChart>")
    ]
    public partial class WebChart : WebControl, INamingContainer
    {
        /// <summary>
        /// Drawn at the top by drawResult for pie and line charts; drawBar does not draw it.
        /// </summary>
        private string strTitle = "";//表格标题
        /// <summary>
        /// Bitmap size in pixels. These defaults stand unless DataBind finds a pixel Width or
        /// Height. The pie chart scales its drawing by iWidth / 620 and iHeight / 400, so at the
        /// defaults the factor is 1.
        /// </summary>
        private int iWidth = 620;
        private int iHeight = 400;
        /// <summary>
        /// The pie's bounding square is 2 * Radius wide, 300 px at the default, and the pie legend
        /// starts to its right.
        /// </summary>
        private int iRadius = 150;//表格半径
        /// <summary>
        /// CircleX and CircleY give the top-left corner of the pie's bounding square; the square
        /// itself is placed 10 px below CircleY.
        /// </summary>
        private int iCircleX = 10;//饼图横坐标
        private int iCircleY = 30;//饼图纵坐标 
        /// <summary>
        /// Gap between the pie's right edge and its legend; drawBar also subtracts it from the
        /// frame width.
        /// </summary>
        private int iAccountX = 30;//显示说明与原点的距离
        /// <summary>
        /// Every chart draws its unit caption 18 px above this Y. drawBar also uses it as the top
        /// and bottom margin of the bar scale, and drawLine as the top of the Y axis.
        /// </summary>
        private int iAccountY = 40;//起始纵坐标
        /// <summary>
        /// Folder name under the application's physical root; DataBind creates it when missing and
        /// writes the JPEG into it.
        /// </summary>
        private string strImagePath = "WebChartImagesJPEG";        
        /// <summary>
        /// Set by DataBind to "/" + ImagePath + "/" + file name, relative to the application root;
        /// null until DataBind reaches that step.
        /// </summary>
        private string strImageUrl;
        /// <summary>
        /// fsImage, image and g live for one DataBind call: the draw methods create image and g,
        /// DataBind creates fsImage, and its finally block closes or disposes them.
        /// </summary>
        private FileStream fsImage;
        private Bitmap image;
        private Graphics g;
        private string strUnit = "亿美元";
        private _chartMode chartMode = _chartMode.bar;
        /// <summary>
        /// In the bar legend the block sits at x = iWidth - AccountWidth - AccountRDistance and its
        /// text at iWidth - AccountRDistance: 510 and 540 px with the defaults.
        /// </summary>
        private int iAccountRDistance=80;//条形说明和图表的距离
        private int iAccountWidth=30;//说明的宽度
        private int iBlockWidth = 20;//说明框的宽度
        private int iBlockHeight =10;//说明框的高度
        private int iAccountFontSize =9;//说明文字的字体大小
        private int iTitleFontSize = 11;//标题文字的字体大小
        /// <summary>
        /// Bar i's left edge is i * (BarWidth + BarDistance) + BarDistance: 20, 60, 100 px at the
        /// defaults.
        /// </summary>
        private int iBarWidth = 20;//柱形图的宽度
        private int iBarDistance = 20;//柱形图之间的距离
        /// <summary>
        /// Bar bottoms sit 2 * BarBorderWidth above the image bottom and the frame is inset by it;
        /// the frame pen itself is 2 px wide.
        /// </summary>
        private int iBarBorderWidth = 1;//图表边框大小
        /// <summary>
        /// With the line chart's Y axis at UnitX, point i's x is UnitX + LineX + i * PointDistance.
        /// </summary>
        private int iLineX =30;//线性图的起始横坐标
        private int iPointDistance =40;//点之间的距离
        /// <summary>
        /// UnitX is the width left of the line chart's Y axis that holds tick labels; UnitY is the
        /// height under its X axis that holds row names.
        /// </summary>
        private int iUnitX=40;
        private int iUnitY=40;

        /// <summary>
        /// Kept here instead of in the control's style, and used only to clear the bitmap before
        /// drawing.
        /// </summary>
        private Color colorBackColor = Color.Snow;
        /// <summary>
        /// Starts as an empty table, so DataBind without a DataSource draws the no-data message
        /// without reading any column.
        /// </summary>
        private DataTable dtChart = new DataTable();

        [Category("Appearance"),
        DefaultValue(""),
        Bindable(true),
        Description("图表的标题")]
        public string Title
        {
            get
            {
                return strTitle;
            }
            set
            {
                strTitle = value;
            }
        }
        
        
        /// <summary>
        /// DataBind joins this value with "/" on both sides, so a plain folder name is expected.
        /// </summary>
        [Category("Appearance"),
        DefaultValue(typeof(string)),
        Bindable(true),
        Description("存放图片的子文件夹，在当前的虚拟目录下,该目录要有可写权限")]
        public string ImagePath
        {
            get
            {
                return strImagePath;
            }
            set
            {
                strImagePath = value;
            }
        }

        /// <summary>
        /// Read-only and relative to the application root, so Render prefixes ApplicationPath
        /// before writing it out.
        /// </summary>
        [Category("Appearance"),
        DefaultValue(typeof(string)),
        Bindable(false),
        Description("当前虚拟目录下存放图片的可写文件夹")]
        public string ImageUrl
        {
            get
            {
                return strImageUrl;
            }
        }

        /// <summary>
        /// Write-only. The table is stored as given and read only when DataBind runs, so it must be
        /// set before that call; row order is drawing order.
        /// </summary>
        [Category("Appearance"),
        Bindable(false),
        Description("图表的数据源记录集,DataTable")]
        public DataTable DataSource
        {
            set
            {
                dtChart = value;
            }
        }
      
        /// <summary>
        /// Appended to the unit caption that every chart type draws.
        /// </summary>
        [Category("Appearance"),
        Bindable(false),
        Description("数据项单位")]
        public string Unit
        {
            get
            {
                return strUnit;
            }
            set
            {
                strUnit = value;
            }
        }

        /// <summary>
        /// Read only by the switch in DataBind, so changing it after DataBind has no effect on the
        /// saved image.
        /// </summary>
        [Category("Appearance"),
        Bindable(false),
        DefaultValue("bar"),
        Description("图表的样式,条形图、饼图、折线图")]
        public _chartMode ChartMode
        {
            get
            {
                return chartMode;
            }
            set
            {
                chartMode = value;
            }
        }

        [Category("Appearance"),
        Bindable(false),
        DefaultValue(typeof(Color)),
        Description("图表的背景颜色")]
        public override Color BackColor
        {
            get
            {
                return colorBackColor;
            }
            set
            {
                colorBackColor = value;
            }
        }
        [Category("Appearance"),
        Bindable(true),
        DefaultValue(typeof(int)),
        Description("说明文字起始纵坐标,单位:像素")]
        public int AccountY
        {
            get
            {
                return iAccountY;
            }
            set
            {
                iAccountY = value;
            }
        }        

        /// <summary>
        /// Also drives legend and label spacing through sizeChange, so larger fonts spread legend
        /// rows and pie labels apart in proportion.
        /// </summary>
        [Category("Appearance"),
        Bindable(true),
        DefaultValue(typeof(int)),
        Description("说明文字的字体大小,单位:像素")]
        public int AccountFontSize
        {
            get
            {
                return iAccountFontSize;
            }
            set
            {
                iAccountFontSize = value;
            }
        }

        [Category("Appearance"),
        Bindable(true),
        DefaultValue(typeof(int)),
        Description("标题文字的字体大小,单位:像素")]
        public int TitleFontSize
        {
            get
            {
                return iTitleFontSize;
            }
            set
            {
                iTitleFontSize = value;
            }
        }

        [Category("Appearance"),
        Bindable(true),
        DefaultValue(typeof(int)),
        Description("说明文字中小方块的宽度")]
        public int BlockWidth
        {
            get
            {
                return iBlockWidth;
            }
            set
            {
                iBlockWidth = value;
            }
        }

        [Category("Appearance"),
        Bindable(true),
        DefaultValue(typeof(int)),
        Description("说明文字中小方块的高度")]
        public int BlockHeight
        {
            get
            {
                return iBlockHeight;
            }
            set
            {
                iBlockHeight = value;
            }
        }

        [Category("Appearance"),
        Bindable(true),
        DefaultValue(typeof(int)),
        Description("图表边框的宽度")]
        public int BarBorderWidth
        {
            get
            {
                return iBarBorderWidth;
            }
            set
            {
                iBarBorderWidth = value;
            }
        }

        [Category("Appearance"),
        Bindable(true),
        DefaultValue(typeof(int)),
        Description("说明文字小方块所占的宽度,单位:像素")]
        public int AccountWidth
        {
            get
            {
                return iAccountWidth;
            }
            set
            {
                iAccountWidth = value;
            }
        }

        [Category("条形图外观设置"),
        Bindable(true),
        DefaultValue(typeof(int)),
        Description("条形图中每一条块的宽度")]
        public int BarWidth
        {
            get
            {
                return iBarWidth;
            }
            set
            {
                iBarWidth = value;
            }
        }

        [Category("条形图外观设置"),
        Bindable(true),
        DefaultValue(typeof(int)),
        Description("条形图中条块的间距")]
        public int BarDistance
        {
            get
            {
                return iBarDistance;
            }
            set
            {
                iBarDistance = value;
            }
        }


        [Category("饼图外观设置"),
        Bindable(true),
        DefaultValue(typeof(int)),
        Description("设置饼图的半径,单位:像素")]
        public int Radius
        {
            set
            {
                iRadius = value;
            }
            get
            {
                return iRadius;
            }
        }

        [Category("饼图外观设置"),
        Bindable(true),
        DefaultValue(typeof(int)),
        Description("饼图中圆相对于图表的X坐标,单位:像素")]
        public int CircleX
        {
            get
            {
                return iCircleX;
            }
            set
            {
                iCircleX = value;
            }
        }

        [Category("饼图外观设置"),
        Bindable(true),
        DefaultValue(typeof(int)),
        Description("饼图中圆相对于图表的Y坐标,单位:像素")]
        public int CircleY
        {
            get
            {
                return iCircleY;
            }
            set
            {
                iCircleY = value;
            }
        }

        [Category("饼图外观设置"),
        Bindable(true),
        DefaultValue(typeof(int)),
        Description("饼图中说明文字与圆的水平距离,单位:像素")]
        public int AccountX
        {
            get
            {
                return iAccountX;
            }
            set
            {
                iAccountX = value;
            }
        }

        [Category("Appearance"),
        Bindable(true),
        DefaultValue(typeof(int)),
        Description("条形图中说明文字与右边的距离,单位:像素")]
        public int AccountRDistance
        {
            get
            {
                return iAccountRDistance;
            }
            set
            {
                iAccountRDistance = value;
            }
        }

        [Category("折线图外观设置"),
        Bindable(true),
        DefaultValue(typeof(int)),
        Description("第一个点X坐标,单位:像素")]
        public int LineX
        {
            get
            {
                return iLineX;
            }
            set
            {
                iLineX = value;
            }
        }

        [Category("折线图外观设置"),
        Bindable(true),
        DefaultValue(typeof(int)),
        Description("点与点之间的距离,单位:像素")]
        public int PointDistance
        {
            get
            {
                return iPointDistance;
            }
            set
            {
                iPointDistance = value;
            }
        }

        [Category("折线图外观设置"),
        Bindable(true),
        DefaultValue(typeof(int)),
        Description("纵坐标说明所占用的宽度")]
        public int UnitX
        {
            get
            {
                return iUnitX;
            }
            set
            {
                iUnitX = value;
            }
        }

         [Category("折线图外观设置"),
        Bindable(true),
        DefaultValue(typeof(int)),
        Description("横坐标说明所占用的高度")]
        public int UnitY
        {
            get
            {
                return iUnitY;
            }
            set
            {
                iUnitY = value;
            }
        }
      
        /// <summary>
        /// Writes an img tag only when the saved chart file exists, so a page where DataBind was
        /// never called, or stopped before the file was created, renders nothing.
        /// </summary>
        protected override void Render(HtmlTextWriter output)
        {
            // With strImageUrl null the check tests the application folder itself, and File.Exists
            // returns false for a directory.
            string strPhysicalAppPath = Page.Request.MapPath(Page.Request.ApplicationPath);
            if (File.Exists(strPhysicalAppPath+strImageUrl)==true)
            {
                // The src value is quoted, so a path containing spaces stays whole. At the site
                // root ApplicationPath is "/", and its trailing slash is dropped before the URL.
                output.Write("<img src=\""+Page.Request.ApplicationPath.TrimEnd('/') + strImageUrl+"\" border=0>");
            }
        }

        /// <summary>
        /// Gives Width and Height fallback pixel sizes when their text form is "0". DataBind copies
        /// them into iWidth and iHeight, so these fallbacks shape the image only if DataBind runs
        /// after this point.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            if (Width.ToString() == "0")
            {
                Width = 620;
            }
            if (Height.ToString() == "0")
            {
                Height = 400;
            }
            base.OnPreRender(e);
        }
        
        protected override void CreateChildControls()
        {
        }

        /// <summary>
        /// Does all the work of the control: sizes the bitmap from Width and Height, draws the
        /// chart and writes it to a new JPEG file. Each call makes a new file and leaves earlier
        /// ones in the folder.
        /// </summary>
        public override void DataBind()
        {
            if (Width.ToString().EndsWith("px"))
            {
                // Width's text form ends in "px" for pixel units. An unset width or any other
                // unit, such as a percentage, keeps the default size.
                iWidth=Convert.ToInt32(Width.ToString().Replace("px", ""));
            }
            if (Height.ToString().EndsWith("px")) 
            {
                iHeight=Convert.ToInt32(Height.ToString().Replace("px", ""));
            }
            try
            {
                // Each draw method creates image and g. The finally block disposes those that
                // were created.
                switch (ChartMode)
                {
                    case _chartMode.pie: drawPie();break;
                    case _chartMode.bar: drawBar();break;
                    case _chartMode.line: drawLine();break;
                }
                //webpage path of the running application
                string strPhysicalAppPath = Page.Request.MapPath(Page.Request.ApplicationPath);
                    
                // DirectoryInfo.Create also creates any missing parent folders and does nothing if
                // the folder already exists.
                DirectoryInfo d= new DirectoryInfo(strPhysicalAppPath + "/" + ImagePath);
                if (!d.Exists)
                    d.Create();

                // A GUID after the second-resolution timestamp makes up the file name, so two
                // charts saved in the same second never share a file.
                string strFileName = DateTime.Now.ToString("yyyyMMddHHmmss") + Guid.NewGuid().ToString("N") + ".jpg";
                // The file path and the URL share ImagePath and the file name, and Render maps
                // strImageUrl back to this same file under the physical root.
                string imageFilePath = strPhysicalAppPath + "/" + ImagePath + "/" +strFileName;
                strImageUrl = "/"+ImagePath + "/" + strFileName;


                //create the file
                fsImage = File.Create(imageFilePath);
                //save image to this file
                image.Save(fsImage, System.Drawing.Imaging.ImageFormat.Jpeg);
    
            }
            catch (IOException ioe)
            {
                // When DataBind runs before rendering, the message lands in the response ahead of
                // the page's rendered markup, not inside the control.
                Page.Response.Write(ioe.Message);
            }
            catch(Exception e)
               // catch the rest of the exceptions
            {
           // Covers drawing errors too, such as a column-1 value that will not convert to a number
           // or more rows than there are colors.
           Page.Response.Write(e.Message);     
            }
           finally
            {
                // The stream is closed before the bitmap is disposed, and each object is skipped
                // when the failure came before it was created.
                if (fsImage != null) {
                fsImage.Close();
                }
                if (image != null) {
                image.Dispose();
                }
                if (g != null) {
                g.Dispose();
                }
            }
        }

        #region 饼状图
        /// <summary>
        /// Draws slices sized by each row's share of the column-1 total, a percentage inside each
        /// slice, a legend to the right and the title; a zero total draws only the no-data message.
        /// Slices start at angle 0, GDI+'s positive X direction, and run clockwise in row order.
        /// </summary>
        private void drawPie()
        {
            //设置画布
            image = new Bitmap(iWidth, iHeight);
            g = Graphics.FromImage(image);
            // Clear works in image pixels. The ScaleTransform that follows maps a 620 by 400
            // layout onto the bitmap: for a 310 px wide image every x coordinate is halved, so the
            // pie, legend and title shrink with the image.
            g.Clear(BackColor);
            //定个圆
            Rectangle r = new Rectangle(CircleX, CircleY + 10, 2 * Radius, 2 * Radius);

            //先画白圆
            g.DrawEllipse(new Pen(Color.White, 8), r);

            //scale it
            g.ScaleTransform(Convert.ToSingle(iWidth)/620, Convert.ToSingle(iHeight) / 400);

            //开启抗锯齿
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            // Indexed by row number, so a row with value 0 still uses up its color and each legend
            // block matches its slice.
            ArrayList Colors = getColor();
            DataTable dt = this.dtChart;
            float fSum =0;
            float startAngle = 0;
            float sweepAngle = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Values go through ToString before conversion, so column 1 may hold numbers or
                // numeric text; DBNull or other text throws.
                fSum += Convert.ToSingle(dt.Rows[i][1].ToString());
            }
            // The total is compared through its text form, so any nonzero total, negative
            // included, draws slices; a total of 0, as for an empty table, falls through to the
            // no-data message.
            if (fSum.ToString()!= "0")
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    // Zero-valued rows are skipped for drawing, and startAngle advances only past
                    // a drawn slice, so the next slice starts where the previous one ended.
                    if (dr[1].ToString() != "0")
                    {
                        // With values 30, 10 and 60 the total is 100 and the sweeps are 108, 36
                        // and 216 degrees, starting at 0, 108 and 144.
                        sweepAngle = Convert.ToSingle(dr[1]) / fSum * 360;
                        g.DrawPie(new Pen(Color.Black, 1), r, startAngle, sweepAngle);
                        // The fill starts 0.1 degree later with the same end, so the black edge
                        // drawn just before stays uncovered at the slice's start.
                        g.FillPie(Colors[i] as SolidBrush, r, startAngle + 0.1f, sweepAngle - 0.1f);
                        startAngle += sweepAngle;
                    }
                }
                // Reset so the second pass walks the same angles as the first and places each
                // percentage inside its own slice.
                startAngle = 0;
                sweepAngle = 0;
                // Legend X sits right of the pie's bounding square: 300 + 10 + 30 = 340 with the
                // defaults.
                int iXACount = Radius * 2 + CircleX + AccountX;
                string strResult = null;

                g.DrawString("单位：" + Unit, new Font("宋体", AccountFontSize), Brushes.Black, new Point(iXACount, iAccountY-18));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    // Same zero test as the drawing pass, so a zero row gets neither a percentage
                    // nor a legend entry, while later entries keep their own row index and leave a
                    // gap.
                    if (dr[1].ToString() != "0")
                    {
                        sweepAngle = Convert.ToSingle(dr[1]) / fSum * 360;
                        // drawStr draws the percentage in white inside the slice and returns the
                        // same text for the legend entry.
                        strResult = drawStr(new SolidBrush(Color.White), startAngle, sweepAngle);
                        // The legend text is the value, the label in parentheses, then the share
                        // returned by drawStr.
                        drawAccount(new SolidBrush(Color.Black), i, Colors[i] as SolidBrush, dr[1].ToString() + "(" + dr[0].ToString() + ")：占" + strResult);
                        startAngle += sweepAngle;
                    }
                }
                // The title is drawn last, and the return skips the no-data message below.
                drawResult(false, Title);
                return;
            }
            
            drawResult(true, "");
        }

        /// <summary>
        /// Draws a slice's percentage in a text box centered three quarters of the radius out along
        /// the slice's middle angle, and returns that text. The box scales with the font: 65 by 20
        /// px at size 9.
        /// </summary>
        private string drawStr(SolidBrush drawBrush, float startAngle, float sweepAngle)
        {
            Font drawFont = new Font("Arial", AccountFontSize);

            float drawStrWidth = sizeChange(AccountFontSize) * 65;//根据说明文字字体调整椭圆的宽度
            float drawStrHeight = sizeChange(AccountFontSize) * 20;//根据说明文字字体调整椭圆的高度

            float x, y;//显示文字所在圆的X,Y坐标
            // (2 * start + sweep) / 2 is start + sweep / 2, the middle of the slice; start 108 and
            // sweep 36 give 126.
            float centerAngle = (2 * startAngle + sweepAngle) / 2;//取文字所在区域的中心角度

            // centerAngle * 3.14 / 180 converts degrees to radians. With Radius 150, CircleX 10,
            // CircleY 30, font size 9 and a middle angle of 0: x = 150 * 1.75 - 32.5 + 10 = 240
            // and y = 150 * 1 - 10 + 30 = 170.
            x = Radius * (float)(1 + (Math.Cos(centerAngle * 3.14 / 180) * 3 / 4)) - drawStrWidth / 2 + CircleX;//算出文字所在圆的X坐标
            y = Radius * (float)(1 + (Math.Sin(centerAngle * 3.14 / 180) * 3 / 4)) - drawStrHeight / 2 + CircleY;//算出文字所在圆的Y坐标

            // Dividing the sweep by 3.6 turns degrees into a percentage, since 360 degrees is 100
            // percent.
            string strResult = (sweepAngle / 3.6).ToString();
            // Truncates instead of rounding and keeps one digit after the point: "12.38" becomes
            // "12.3", while text without a "." is kept whole.
            if (strResult.IndexOf(".", 0) != -1)
            {
                strResult = strResult.Substring(0, strResult.IndexOf(".", 0) + 2);
            }
            strResult += "%";
            {

                RectangleF drawRect = new RectangleF(x, y, drawStrWidth, drawStrHeight);

                g.DrawString(strResult, drawFont, drawBrush, drawRect);

                return strResult;
            }

        }

        /// <summary>
        /// Draws one pie legend row, a colored block and its text. The row's Y comes from its row
        /// index, 20 px per row at font size 9 starting at AccountY, so row 3 sits at 40 + 60 = 100
        /// with the defaults.
        /// </summary>
        private void drawAccount(SolidBrush drawBrush, int rowIndex, SolidBrush blockBrush, string drawStr)
        {
            Font drawFont = new Font("Arial", AccountFontSize);
            // The text box is 15 px wide per character, whatever the font size.
            float drawStrWidth = 15 * drawStr.Length;
            float drawStrHeight = sizeChange(AccountFontSize) * 16;

            float x, y;
            x = Radius * 2 + CircleX + AccountX;
            y = AccountY;
            y += rowIndex * sizeChange(AccountFontSize) * 20;

            g.FillRectangle(blockBrush, x, y, BlockWidth, BlockHeight);
            // The text starts 20 px right of the block's left edge, a fixed offset.
            RectangleF drawRect = new RectangleF(x + 20, y, drawStrWidth, drawStrHeight);
            g.DrawString(drawStr, drawFont, drawBrush, drawRect);
        }

        /// <summary>
        /// Draws the no-data message when result is true, ignoring strMsg, and otherwise strMsg, in
        /// a fixed box at (130, 10) that is 400 wide and 10 + CircleY tall. It uses an 11-point
        /// Arial font, and in the pie chart it runs under the scale transform.
        /// </summary>
        private void drawResult(bool result,string strMsg)
        {
            string str;
                
            if (result)
            {
                str = "没有数据记录！";
               
            }
            else
            {
                str = strMsg;
            }

                Font drawFont = new Font("Arial", 11);
                SolidBrush drawBrush = new SolidBrush(Color.Black);

                RectangleF drawRect = new RectangleF(130, 10, 400, 10+CircleY);
                g.DrawString(str, drawFont, drawBrush, drawRect);
           
        }
        
        #endregion

        #region 柱型图
        /// <summary>
        /// Draws bars scaled so the largest value fills iHeight - 2 * AccountY px, each with its
        /// value above it, plus a legend at the right and a frame. It draws no title and applies no
        /// scale transform.
        /// </summary>
        private void drawBar()
        {
            image = new Bitmap(iWidth, iHeight);
            g = Graphics.FromImage(image);
            g.Clear(BackColor);

            ArrayList Colors = getColor();
            DataTable dt = this.dtChart;

            // An empty table shows the no-data message. The maximum value becomes the top of the
            // bar scale.
            if (dt.Rows.Count == 0)
            {
                drawResult(true, "");
                return;
            }
            float fMaxNum = Convert.ToSingle(dt.Rows[0][1]);//X轴所对应最大值
            for (int i = 1; i < dt.Rows.Count; i++)
            {
                if (Convert.ToSingle(dt.Rows[i][1]) > fMaxNum)
                {
                    fMaxNum = Convert.ToSingle(dt.Rows[i][1]);
                }
            }        

            // The block point starts 5 px lower than the text and each draw subtracts 5, so block
            // and text tops line up at AccountY.
            Point ptAccountRect = new Point(iWidth - AccountWidth - AccountRDistance, iAccountY + 5);
            Point ptAccountString = new Point(iWidth - AccountRDistance, iAccountY);
            // The unit caption sits 10 px left of the legend blocks and 18 px above AccountY.
            g.DrawString("单位：" + Unit, new Font("宋体", AccountFontSize), Brushes.Black, new Point(iWidth - AccountWidth - AccountRDistance - 10, iAccountY - 18));
            for(int i=0;i<dt.Rows.Count;i++)
            {
                
                g.DrawRectangle(Pens.Black, ptAccountRect.X, ptAccountRect.Y - 5, BlockWidth, BlockHeight);
                g.FillRectangle(Colors[i] as SolidBrush, ptAccountRect.X, ptAccountRect.Y - 5, BlockWidth, BlockHeight);
                g.DrawString(dt.Rows[i][0].ToString(), new Font("宋体", AccountFontSize), Brushes.Black, ptAccountString);
                // Legend rows step by sizeChange * 15 px, 15 px at font size 9.
                ptAccountRect.Y += (int)(sizeChange(AccountFontSize) * 15);
                ptAccountString.Y += (int)(sizeChange(AccountFontSize) * 15);
            }

            // Pixels per value unit, so that the tallest bar spans iHeight - 2 * AccountY. With
            // the defaults and a maximum of 80: 320 / 80 = 4 px per unit.
            float fCellHeight = (iHeight - AccountY * 2) / fMaxNum;

            for (int i = 0; i < dt.Rows.Count; i++)
            {                
                // A bar's bottom sits at iHeight - 2 * BarBorderWidth and its top is value *
                // fCellHeight higher. Value 50 at 4 px per unit gives a 200 px bar from y 198 to
                // 398, and bar 2's left edge is 2 * 40 + 20 = 100.
                g.DrawRectangle(Pens.Black, i * (BarWidth + BarDistance) + BarDistance, iHeight-BarBorderWidth*2 - Convert.ToSingle(dt.Rows[i][1]) * fCellHeight, BarWidth, Convert.ToSingle(dt.Rows[i][1]) * fCellHeight);
                g.FillRectangle(Colors[i] as SolidBrush, i * (BarWidth + BarDistance) + BarDistance, iHeight - BarBorderWidth * 2 - Convert.ToSingle(dt.Rows[i][1]) * fCellHeight, BarWidth, Convert.ToSingle(dt.Rows[i][1]) * fCellHeight);
                // The value label sits sizeChange * 20 px above the bar's top, 20 px at font size
                // 9.
                g.DrawString(Convert.ToSingle(dt.Rows[i][1]).ToString(), new Font("宋体", AccountFontSize), Brushes.Black, i * (BarWidth + BarDistance) + BarDistance, iHeight - BarBorderWidth *2- Convert.ToSingle(dt.Rows[i][1]) * fCellHeight - sizeChange(AccountFontSize) * 20);
            }
            Pen p = new Pen(Color.Black, 2);
            // Drawn last, over the bars. Its width is iWidth - AccountWidth - AccountRDistance -
            // AccountX, 480 px with the defaults, so it ends left of the legend blocks at 510.
            g.DrawRectangle(p,BarBorderWidth,BarBorderWidth, iWidth-AccountWidth-AccountRDistance-AccountX, iHeight - BarBorderWidth*2);
        }

        /// <summary>
        /// Returns drawLine's Y-axis step as a power of ten taken from the maximum: 10 to the power
        /// iCount - 1 when fMaxNum is above 1, and a decimal step when it is 1 or less. iCount is
        /// the digit count of the maximum's integer part.
        /// </summary>
        private float getUnitNum(int iCount, float fMaxNum)
        {
            string strUnitNum = "";

            if (fMaxNum > 1)
            {
                strUnitNum = "1";
                // "1" padded on the right to iCount characters: a maximum of 60 gives "10", 345
                // gives "100" and 1.5 gives "1".
                strUnitNum = strUnitNum.PadRight(iCount, '0');
            }
            else
            {
                // Position of the first nonzero digit in the text form: 0.05 gives 3 and 0.5 gives
                // 2, while the values 1 and 0 give 0 and -1.
                int iNumCount = fMaxNum.ToString().IndexOfAny(new char[] { '1', '2', '3', '4', '5', '6', '7', '8', '9' }, 0);
                strUnitNum = "1";
                // Positions past 2 add leading zeros: 0.05 gives "01" and so a step of 0.01, while
                // 0.5, 1 and 0 all give 0.1.
                if (iNumCount > 2)
                {
                    strUnitNum = strUnitNum.PadLeft(iNumCount - 1, '0');
                }
                strUnitNum = "0." + strUnitNum;
            }
            return Convert.ToSingle(strUnitNum);
        }
        #endregion

        #region 折线图
        /// <summary>
        /// Draws axes with a labeled Y scale, one point per row joined by colored segments, each
        /// row's name under its point, the unit caption and the title. No markers are drawn at the
        /// points, so a single row shows only its name.
        /// </summary>
        private void drawLine()
        {
            image = new Bitmap(iWidth, iHeight);
            g = Graphics.FromImage(image);
            g.Clear(BackColor);

            // Colors come as Color values rather than brushes because each segment builds its own
            // 2 px Pen.
            ArrayList Colors = getLineColor();
            DataTable dt = this.dtChart;

            // An empty table shows the no-data message, as in drawBar.
            if (dt.Rows.Count == 0)
            {
                drawResult(true, "");
                return;
            }
            float fMaxNum = Convert.ToSingle(dt.Rows[0][1]);//Y轴所对应最大值
            foreach (DataRow dr in dt.Rows)
            {
                // Math.Max over every row, the first included, leaves the largest value.
                fMaxNum = Math.Max(fMaxNum, Convert.ToSingle(dr[1]));
            }

            // The Y scale steps by getUnitNum of the maximum's integer digits, up to the first
            // step at or above the maximum. That top step stands at AccountY and the X axis at
            // iHeight - UnitY. With the defaults and a maximum of 60: 6 steps of 10, 320 / 60 px
            // per unit.
            float fUnitNum = getUnitNum(((long)fMaxNum).ToString().Length, fMaxNum);
            // Starts at 1, so a maximum at or below one step still gives a one-step axis.
            int iUnitCount = 1;
            while (iUnitCount * fUnitNum < fMaxNum)
            {
                iUnitCount++;
            }
            float fCellHeight = (iHeight - UnitY - AccountY) / (iUnitCount * fUnitNum);

            Font drawFont = new Font("宋体", AccountFontSize);
            // Tick labels are right-aligned and vertically centered on their point; row names are
            // centered horizontally on theirs.
            StringFormat sfUnit = new StringFormat();
            sfUnit.Alignment = StringAlignment.Far;
            sfUnit.LineAlignment = StringAlignment.Center;
            StringFormat sfName = new StringFormat();
            sfName.Alignment = StringAlignment.Center;

            //坐标轴，刻度说明在 Y 轴左边 UnitX 宽的区域里
            g.DrawLine(Pens.Black, UnitX, AccountY, UnitX, iHeight - UnitY);
            // The X axis runs to the image's right edge.
            g.DrawLine(Pens.Black, UnitX, iHeight - UnitY, iWidth, iHeight - UnitY);
            // iUnitCount + 1 labels from 0 up to the top step, each ending 2 px left of the Y
            // axis. With the defaults and a maximum of 60 they read 0 to 60, from y 360 up to 40.
            for (int i = 0; i <= iUnitCount; i++)
            {
                g.DrawString((i * fUnitNum).ToString(), drawFont, Brushes.Black, new PointF(UnitX - 2, iHeight - UnitY - i * fUnitNum * fCellHeight), sfUnit);
            }

            // Point i stands at UnitX + LineX + i * PointDistance, with its row name under it in
            // the UnitY band. The segment from point i - 1 to point i uses row i - 1's color.
            PointF[] points = new PointF[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // With the defaults x is 40 + 30 + i * 40, giving 70, 110, 150; y lies value *
                // fCellHeight above the X axis at 360.
                points[i] = new PointF(UnitX + LineX + i * PointDistance, iHeight - UnitY - Convert.ToSingle(dt.Rows[i][1]) * fCellHeight);
                g.DrawString(dt.Rows[i][0].ToString(), drawFont, Brushes.Black, new PointF(points[i].X, iHeight - UnitY + 5), sfName);
                if (i > 0)
                {
                    g.DrawLine(new Pen((Color)Colors[i - 1], 2), points[i - 1], points[i]);
                }
            }

            // Caption and title are drawn after the data, so they lie on top of any segment that
            // reaches the upper area.
            g.DrawString("单位：" + Unit, drawFont, Brushes.Black, new Point(UnitX, iAccountY - 18));
            drawResult(false, Title);
        }
        #endregion


        /// <summary>
        /// Returns a new list of 64 SolidBrush objects on each call. Pie and bar charts index it by
        /// row, so a 65th row throws ArgumentOutOfRangeException, which DataBind writes to the
        /// page.
        /// </summary>
        protected ArrayList getColor()
        {
            ArrayList aryList = new ArrayList();
            aryList.Add(new SolidBrush(Color.FromArgb(255, 162, 0)));
            aryList.Add(new SolidBrush(Color.FromArgb(28, 77, 215)));
            aryList.Add(new SolidBrush(Color.FromArgb(35, 180, 92)));
            aryList.Add(new SolidBrush(Color.FromArgb(58, 164, 203)));
            aryList.Add(new SolidBrush(Color.FromArgb(231, 27, 27)));
            aryList.Add(new SolidBrush(Color.FromArgb(79, 85, 204)));
            aryList.Add(new SolidBrush(Color.FromArgb(246, 232, 1)));
            aryList.Add(new SolidBrush(Color.FromArgb(30, 156, 214)));
            aryList.Add(new SolidBrush(Color.FromArgb(128, 0, 0)));
            aryList.Add(new SolidBrush(Color.FromArgb(255, 0, 0)));
            aryList.Add(new SolidBrush(Color.FromArgb(64, 67, 0)));
            aryList.Add(new SolidBrush(Color.FromArgb(64, 128, 78)));
            aryList.Add(new SolidBrush(Color.FromArgb(128, 0, 64)));
            aryList.Add(new SolidBrush(Color.FromArgb(255, 0, 128)));
            aryList.Add(new SolidBrush(Color.FromArgb(64, 64, 255)));
            aryList.Add(new SolidBrush(Color.FromArgb(64, 128, 0)));
            aryList.Add(new SolidBrush(Color.FromArgb(100, 206, 235)));
            aryList.Add(new SolidBrush(Color.FromArgb(15, 205, 50)));
            aryList.Add(new SolidBrush(Color.FromArgb(50, 85, 211)));
            aryList.Add(new SolidBrush(Color.FromArgb(120, 128, 128)));
            aryList.Add(new SolidBrush(Color.FromArgb(35, 130, 180)));
            aryList.Add(new SolidBrush(Color.FromArgb(72, 238, 144)));
            aryList.Add(new SolidBrush(Color.FromArgb(32, 224, 208)));
            aryList.Add(new SolidBrush(Color.FromArgb(19, 0, 0)));
            aryList.Add(new SolidBrush(Color.FromArgb(78, 0, 0)));
            aryList.Add(new SolidBrush(Color.FromArgb(178, 0, 0)));
            aryList.Add(new SolidBrush(Color.FromArgb(32, 64, 0)));
            aryList.Add(new SolidBrush(Color.FromArgb(78, 128, 0)));
            aryList.Add(new SolidBrush(Color.FromArgb(64, 0, 64)));
            aryList.Add(new SolidBrush(Color.FromArgb(128, 0, 128)));
            aryList.Add(new SolidBrush(Color.FromArgb(32, 64, 255)));
            aryList.Add(new SolidBrush(Color.FromArgb(32, 128, 0)));
            aryList.Add(new SolidBrush(Color.FromArgb(100, 103, 235)));
            aryList.Add(new SolidBrush(Color.FromArgb(15, 102, 50)));
            aryList.Add(new SolidBrush(Color.FromArgb(50, 41, 211)));
            aryList.Add(new SolidBrush(Color.FromArgb(120, 64, 128)));
            aryList.Add(new SolidBrush(Color.FromArgb(35, 110, 180)));
            aryList.Add(new SolidBrush(Color.FromArgb(72, 119, 144)));
            aryList.Add(new SolidBrush(Color.FromArgb(32, 112, 208)));
            aryList.Add(new SolidBrush(Color.FromArgb(19, 64, 0)));
            aryList.Add(new SolidBrush(Color.FromArgb(78, 64, 0)));
            aryList.Add(new SolidBrush(Color.FromArgb(178, 64, 0)));
            aryList.Add(new SolidBrush(Color.FromArgb(32, 128, 0)));
            aryList.Add(new SolidBrush(Color.FromArgb(78, 32, 0)));
            aryList.Add(new SolidBrush(Color.FromArgb(64, 32, 64)));
            aryList.Add(new SolidBrush(Color.FromArgb(128, 0, 128)));
            aryList.Add(new SolidBrush(Color.FromArgb(32, 128, 255)));
            aryList.Add(new SolidBrush(Color.FromArgb(32, 255, 0)));
            aryList.Add(new SolidBrush(Color.FromArgb(100, 103, 112)));
            aryList.Add(new SolidBrush(Color.FromArgb(15, 102, 100)));
            aryList.Add(new SolidBrush(Color.FromArgb(50, 41, 108)));
            aryList.Add(new SolidBrush(Color.FromArgb(120, 64, 255)));
            aryList.Add(new SolidBrush(Color.FromArgb(35, 110, 90)));
            aryList.Add(new SolidBrush(Color.FromArgb(72, 119, 72)));
            aryList.Add(new SolidBrush(Color.FromArgb(32, 112, 104)));
            aryList.Add(new SolidBrush(Color.FromArgb(19, 64, 64)));
            aryList.Add(new SolidBrush(Color.FromArgb(78, 64, 64)));
            aryList.Add(new SolidBrush(Color.FromArgb(178, 64, 64)));
            aryList.Add(new SolidBrush(Color.FromArgb(32, 128, 32)));
            aryList.Add(new SolidBrush(Color.FromArgb(78, 32, 23)));
            aryList.Add(new SolidBrush(Color.FromArgb(64, 32, 128)));
            aryList.Add(new SolidBrush(Color.FromArgb(128, 0, 64)));
            aryList.Add(new SolidBrush(Color.FromArgb(32, 128, 120)));
            aryList.Add(new SolidBrush(Color.FromArgb(32, 255, 32)));
            return aryList;
        }

        /// <summary>
        /// Holds the same 64 colors in the same order as getColor, but as Color values. drawLine
        /// indexes it by i - 1, so up to 65 rows fit.
        /// </summary>
        protected ArrayList getLineColor()
        {
            ArrayList aryList = new ArrayList();
            aryList.Add(Color.FromArgb(255, 162, 0));
            aryList.Add(Color.FromArgb(28, 77, 215));
            aryList.Add(Color.FromArgb(35, 180, 92));
            aryList.Add(Color.FromArgb(58, 164, 203));
            aryList.Add(Color.FromArgb(231, 27, 27));
            aryList.Add(Color.FromArgb(79, 85, 204));
            aryList.Add(Color.FromArgb(246, 232, 1));
            aryList.Add(Color.FromArgb(30, 156, 214));
            aryList.Add(Color.FromArgb(128, 0, 0));
            aryList.Add(Color.FromArgb(255, 0, 0));
            aryList.Add(Color.FromArgb(64, 67, 0));
            aryList.Add(Color.FromArgb(64, 128, 78));
            aryList.Add(Color.FromArgb(128, 0, 64));
            aryList.Add(Color.FromArgb(255, 0, 128));
            aryList.Add(Color.FromArgb(64, 64, 255));
            aryList.Add(Color.FromArgb(64, 128, 0));
            aryList.Add(Color.FromArgb(100, 206, 235));
            aryList.Add(Color.FromArgb(15, 205, 50));
            aryList.Add(Color.FromArgb(50, 85, 211));
            aryList.Add(Color.FromArgb(120, 128, 128));
            aryList.Add(Color.FromArgb(35, 130, 180));
            aryList.Add(Color.FromArgb(72, 238, 144));
            aryList.Add(Color.FromArgb(32, 224, 208));
            aryList.Add(Color.FromArgb(19, 0, 0));
            aryList.Add(Color.FromArgb(78, 0, 0));
            aryList.Add(Color.FromArgb(178, 0, 0));
            aryList.Add(Color.FromArgb(32, 64, 0));
            aryList.Add(Color.FromArgb(78, 128, 0));
            aryList.Add(Color.FromArgb(64, 0, 64));
            aryList.Add(Color.FromArgb(128, 0, 128));
            aryList.Add(Color.FromArgb(32, 64, 255));
            aryList.Add(Color.FromArgb(32, 128, 0));
            aryList.Add(Color.FromArgb(100, 103, 235));
            aryList.Add(Color.FromArgb(15, 102, 50));
            aryList.Add(Color.FromArgb(50, 41, 211));
            aryList.Add(Color.FromArgb(120, 64, 128));
            aryList.Add(Color.FromArgb(35, 110, 180));
            aryList.Add(Color.FromArgb(72, 119, 144));
            aryList.Add(Color.FromArgb(32, 112, 208));
            aryList.Add(Color.FromArgb(19, 64, 0));
            aryList.Add(Color.FromArgb(78, 64, 0));
            aryList.Add(Color.FromArgb(178, 64, 0));
            aryList.Add(Color.FromArgb(32, 128, 0));
            aryList.Add(Color.FromArgb(78, 32, 0));
            aryList.Add(Color.FromArgb(64, 32, 64));
            aryList.Add(Color.FromArgb(128, 0, 128));
            aryList.Add(Color.FromArgb(32, 128, 255));
            aryList.Add(Color.FromArgb(32, 255, 0));
            aryList.Add(Color.FromArgb(100, 103, 112));
            aryList.Add(Color.FromArgb(15, 102, 100));
            aryList.Add(Color.FromArgb(50, 41, 108));
            aryList.Add(Color.FromArgb(120, 64, 255));
            aryList.Add(Color.FromArgb(35, 110, 90));
            aryList.Add(Color.FromArgb(72, 119, 72));
            aryList.Add(Color.FromArgb(32, 112, 104));
            aryList.Add(Color.FromArgb(19, 64, 64));
            aryList.Add(Color.FromArgb(78, 64, 64));
            aryList.Add(Color.FromArgb(178, 64, 64));
            aryList.Add(Color.FromArgb(32, 128, 32));
            aryList.Add(Color.FromArgb(78, 32, 23));
            aryList.Add(Color.FromArgb(64, 32, 128));
            aryList.Add(Color.FromArgb(128, 0, 64));
            aryList.Add(Color.FromArgb(32, 128, 120));
            aryList.Add(Color.FromArgb(32, 255, 32));
            return aryList;
        }


        /// <summary>
        /// The division is done in float, so size 11 gives about 1.22 rather than 1.
        /// </summary>
        private float sizeChange(int iFontSize)
        {
            // The font size relative to 9: legend spacing that multiplies by this value scales
            // with the font, 1 at size 9.
            return iFontSize / 9f;
        }
    }
}
