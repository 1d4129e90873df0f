/*
 * Lays out and draws a chart legend as a grid of colour swatches with their names, placed beside
 * the canvas area held in m_StartPointCanvs and m_EndPointCanvs. InitData measures the longest
 * name to size one entry, works out from the canvas width how many entries fit in a column, and
 * stores the legend's corners in m_Start and m_End. Draw, Near and DrawSelected repeat that
 * entries-per-column arithmetic and read those corners, so they rely on InitData having run
 * against the current canvas. The constructor, ResizeControl and SetCanvsBound each rerun
 * InitData, while SetBound only moves the corners.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using CSMath;

namespace MLDraw{
    public class LegendObj:DrawBase{
        /// <summary>
        /// Static defaults that Init copies into each new legend, so changing them affects only
        /// legends created afterwards.
        /// </summary>
        public struct DefaultLegend{
            public static LegendLocationType LegendLocation=LegendLocationType.Right;
            public static LegendGraphType LegendGraph=LegendGraphType.Rectangle;
            public static float SizeLineSpacing=1.0f;//意义：矩形纵向距离与矩形高度的比值
            public static float SizeColumnSpacing=0.8f;//意义：矩形横向距离与矩形高度的比值
            public static float SizeSpacing=0.5f;//意义：文字与矩形的距离与矩形高度的比值
            public static float Size=18.0f;//文字大小（图形大小的比例）
            public static bool IsDrowText=true;
        }

        private LegendLocationType m_LegendLocationType;
        public LegendLocationType LegendLocationType{
            get{
                return m_LegendLocationType;
            }
            set{
                m_LegendLocationType=value;
            }
        }

        private LegendGraphType m_LegendGraphType;
        public LegendGraphType LegendGraphType{
            get{
                return m_LegendGraphType;
            }
            set{
                m_LegendGraphType=value;
            }
        }

        private float m_SizeLineSpacing;//意义：纵向矩形之间的距离与矩形直径的比值
        private float m_SizeColumnSpacing;//意义：横向矩形之间的距离与矩形直径的比值
        private float m_SizeSpacing;//意义：矩形与文字之间的距离与矩形直径的比值
        /// <summary>
        /// Swatch colours, one per entry. Its Count becomes m_LengthNum, the entry count, and
        /// setting Colors does not rerun the layout.
        /// </summary>
        private List<Color> m_Colors;
        public List<Color> Colors{
            get{
                return m_Colors;
            }
            set{
                m_Colors=value;
            }
        }

        /// <summary>
        /// Entry labels indexed in step with Colors. When text is drawn, this list must hold at
        /// least as many items as Colors, or Draw indexes past its end.
        /// </summary>
        private List<string> m_Name;
        public List<string> Name{
            get{
                return m_Name;
            }
            set{
                m_Name=value;
            }
        }
        /// <summary>
        /// m_LengthNum is the entry count. m_LegendHeigth is the measured text height, reused as
        /// the swatch side and as the base unit for every spacing ratio. m_LegendWidth is one
        /// entry's full width: swatch, gap and text.
        /// </summary>
        private int m_LengthNum;
        private int m_LegendWidth;
        private int m_LegendHeigth;
        /// <summary>
        /// Corners of the laid-out legend, set by InitData or SetBound. GetBound orders them into a
        /// rectangle.
        /// </summary>
        private Point m_Start;
        private Point m_End;
        /// <summary>
        /// Must run before InitData, because InitData measures with the spacing ratios and font
        /// size copied here.
        /// </summary>
        private void Init(){
            m_LegendLocationType=DefaultLegend.LegendLocation;
            m_LegendGraphType=DefaultLegend.LegendGraph;
            m_SizeLineSpacing=DefaultLegend.SizeLineSpacing;
            m_SizeColumnSpacing=DefaultLegend.SizeColumnSpacing;
            m_SizeSpacing=DefaultLegend.SizeSpacing;
            this.m_FontBase.Size=DefaultLegend.Size;
            this.m_IsDrowText=DefaultLegend.IsDrowText;
        }

        /// <summary>
        /// Keeps references to the caller's lists. Later changes to their contents show up when
        /// drawing, but the entry count and layout change only when InitData runs again.
        /// </summary>
        public LegendObj(List<Color> colors,List<string> names){
            Init();
            m_Colors=colors;
            m_Name=names;
            InitData();
        }

        /// <summary>
        /// Sizes one entry from the widest name, then places the legend relative to the canvas.
        /// </summary>
        private void InitData(){
            m_LengthNum=m_Colors.Count;
            //方形（包括文本）最大尺寸
            string maxName=string.Empty;
            for(int i=0;i<m_Name.Count;i++){
                if(m_Name[i].Length>maxName.Length){
                    maxName=m_Name[i]+"aa";
                }
            }
            // Measures the padded name as a bold glyph path at the legend font size. The path
            // bounds give the text extent, which is truncated and then raised by 1.
            GraphicsPath path=new GraphicsPath();
            StringFormat sf=new StringFormat(m_FontBase.StringFormatFlags);
            sf.LineAlignment=m_FontBase.StringAlignment;
            sf.Alignment=m_FontBase.StringAlignment;
            path.AddString(maxName,new FontFamily(this.m_FontBase.Family),
                (int)FontStyle.Bold,this.m_FontBase.Size,new Point(0,0),sf);
            RectangleF rect=path.GetBounds();
            int maxNameWidth=(int)(rect.Width)+1;
            int maxNameHeigth=(int)(rect.Height)+1;
            // Example: text measuring 80×20 with SizeSpacing 0.5 gives a width of 20 + 10 + 80 =
            // 110 and a height of 20. The square swatch uses the text height as its side.
            m_LegendWidth=maxNameHeigth+(int)(maxNameHeigth*m_SizeSpacing)+maxNameWidth;
            m_LegendHeigth=maxNameHeigth;
            path.ClearMarkers();
            path.Dispose();

            //计算多余部分
            float length=m_EndPointCanvs.X-m_StartPointCanvs.X;
            //横向图形数
            int num=(int)(length/(m_LegendHeigth+m_LegendHeigth*m_SizeLineSpacing));
            if(num<=0){
                num=1;
            }
            //纵向矩形数
            int extra=m_LengthNum/num+1;//原意思怀疑的余数为：extra-1

            //计算额外的部分
            //纵向矩形数大于横向能设置的矩形数
            if(m_LengthNum>=num){//横排共num个，竖排共extra个
                // When m_Width exceeds m_Heigth, x starts at the canvas end plus
                // m_sizeLeftW·m_Width. Otherwise x starts at m_sizeLeftW·m_Width plus the canvas
                // width.
                if(m_Width>m_Heigth){//落绘制区域为横向
                    int start_x=this.m_EndPointCanvs.X+(int)(m_sizeLeftW*m_Width);
                    int start_y=(int)(m_sizeTopH*m_Heigth);
                    // The width covers every column. Each column pitch is the entry width plus
                    // SizeColumnSpacing times the text height.
                    int end_x=(int)(start_x+extra*(m_LegendWidth+m_LegendHeigth*m_SizeColumnSpacing));
                    //坐标转换为图象坐标系下坐标
                    int end_y=(int)(start_y+length);
                    m_Start=new Point(start_x,start_y);
                    m_End=new Point(end_x,end_y);
                }
                else{//落绘制区域为纵向
                    int start_x=(int)(m_sizeLeftW*m_Width+length);
                    int start_y=(int)(m_sizeTopH*m_Heigth);
                    int end_x=(int)(m_sizeLeftW*m_Width+length+
                        extra*(m_LegendWidth+m_LegendHeigth*m_SizeColumnSpacing));
                    int end_y=(int)(m_sizeTopH*m_Heigth+length);
                    m_Start=new Point(start_x,start_y);
                    m_End=new Point(end_x,end_y);
                }
            }
            else{//横向占用图形数大于纵向矩形数
                // Shifts a short legend vertically by a quarter of (num - m_LengthNum - 2) column
                // pitches. Example: 10 rows fit, 4 entries and a pitch of 116 give (10-4-2)·116/4
                // = 116 pixels. With one entry fewer than num, the factor is -1 and the legend
                // moves up.
                int extraAnglePadding=(int)((num-m_LengthNum-2)*(m_LegendWidth+m_LegendHeigth*m_SizeColumnSpacing)/4.0f);
                // Stacked height of the rows actually used: 4 entries at a pitch of 40 give 160.
                int allLength=(int)(m_LengthNum*(m_LegendHeigth+m_LegendHeigth*m_SizeLineSpacing));
                if(m_Width>m_Heigth){//落绘制区域为横向
                    int start_x=m_EndPointCanvs.X+(int)(m_sizeLeftW*m_Width);
                    int start_y=(int)(m_sizeTopH*m_Heigth);
                    int end_x=(int)(start_x+extra*(m_LegendWidth+m_LegendHeigth*m_SizeColumnSpacing));
                    //坐标转换为图象坐标系下坐标
                    int end_y=(int)(start_y+allLength);
                    // The padding is added to both corners, so the legend moves without changing
                    // its height.
                    m_Start=new Point(start_x,start_y+extraAnglePadding);
                    m_End=new Point(end_x,end_y+extraAnglePadding);
                }
                else{//落绘制区域为纵向
                    int start_x=(int)(m_sizeLeftW*m_Width+length);
                    int start_y=(int)(m_sizeTopH*m_Heigth);
                    int end_x=(int)(start_x+extra*(m_LegendWidth+m_LegendHeigth*m_SizeColumnSpacing));
                    int end_y=(int)(start_y+allLength);
                    m_Start=new Point(start_x,start_y+extraAnglePadding);
                    m_End=new Point(end_x,end_y+extraAnglePadding);
                }
            }
        }

        /// <summary>
        /// Orders the two corners, so the rectangle has non-negative size whichever way InitData or
        /// SetBound stored them.
        /// </summary>
        public override Rectangle GetBound(){
            int left=this.m_Start.X<this.m_End.X?this.m_Start.X:this.m_End.X;
            int top=this.m_Start.Y<this.m_End.Y?this.m_Start.Y:this.m_End.Y;
            int right=this.m_Start.X<this.m_End.X?this.m_End.X:this.m_Start.X;
            int bottom=this.m_Start.Y<this.m_End.Y?this.m_End.Y:this.m_Start.Y;
            return Rectangle.FromLTRB(left,top,right,bottom);
        }

        public override void Draw(System.Drawing.Graphics g){
            //绘制背景
            if(this.m_IsBackColor){
                // The background brush is built from the stored corners and fills the whole
                // normalized bound.
                using(Brush brush=this.m_BackFill.MakeBrush(m_Start,m_End)){
                    g.FillRectangle(brush,GetBound());
                }
            }

            //计算横向上图形数目
            int num=(int)((m_EndPointCanvs.X-m_StartPointCanvs.X)/(m_LegendHeigth+m_LegendHeigth*m_SizeLineSpacing));
            if(num<=0){
                num=1;
            }
            //纵向矩形数
            int extra=m_LengthNum/num+1;//原意思怀疑的余数为：extra-1

            //绘制图象
            for(int i=0;i<extra;i++){
                for(int j=0;j<num;j++){
                    int index=i*num+j;
                    if(index>=m_LengthNum){
                        break;
                    }
                    // x steps by column pitch and y by row pitch, both measured from m_Start. The
                    // swatch is a square whose side is m_LegendHeigth.
                    int x=m_Start.X+(int)(i*(m_LegendWidth+m_LegendHeigth*m_SizeColumnSpacing));
                    int y=m_Start.Y+(int)(j*(m_LegendHeigth+m_LegendHeigth*m_SizeLineSpacing));
                    Point pStart=new Point(x,y);
                    Point pEnd=new Point(x+m_LegendHeigth,y+m_LegendHeigth);

                    //颜色矩形
                    if(this.m_IsForeColor){
                        // A new Fill for each entry gives every swatch its own colour from Colors.
                        Fill fill=new Fill(this.m_Colors[index]);
                        using(Brush brush=fill.MakeBrush(pStart,pEnd)){
                            g.FillRectangle(brush,pStart.X,pStart.Y,m_LegendHeigth,m_LegendHeigth);
                        }
                    }
                    //边框矩形
                    if(m_IsBorder){
                        using(Pen pen=this.m_Border.GetPen()){
                            g.DrawRectangle(pen,pStart.X,pStart.Y,m_LegendHeigth,m_LegendHeigth);
                        }
                    }

                    //文本
                    if(this.m_IsDrowText){
                        // Text starts past the swatch and the SizeSpacing gap, in a box as tall as
                        // the swatch that is m_LegendWidth minus the swatch side wide.
                        int x1=(int)(x+m_LegendHeigth+m_LegendHeigth*m_SizeSpacing);
                        int y1=y;
                        int width=m_LegendWidth-m_LegendHeigth;
                        int height=m_LegendHeigth;
                        Rectangle rect=new Rectangle(x1,y1,width,height);
                        this.m_FontBase.Drow(g,rect,this.m_Name[index],1.0f,0.0f);
                    }
                }
            }
        }

        /// <summary>
        /// Hit-tests the legend's area. For a legend with fewer entries than fit one column, it
        /// uses a rectangle from m_Start as tall as the used rows; otherwise it uses the normalized
        /// bounds.
        /// </summary>
        public override bool Near(int x,int y){
            //计算横向上图形数目
            int num=(int)((m_EndPointCanvs.X-m_StartPointCanvs.X)/(m_LegendHeigth+m_LegendHeigth*m_SizeLineSpacing));
            if(num<=0){
                num=1;
            }
            //纵向矩形数
            int extra=m_LengthNum/num+1;//原意思怀疑的余数为：extra-1
            //计算宽度
            int allLength=(int)(m_LengthNum*(m_LegendHeigth+m_LegendHeigth*m_SizeLineSpacing));

            //绘制图象
            Rectangle rect;
            if(m_LengthNum<num){
                rect=new Rectangle(m_Start.X,m_Start.Y,m_End.X-m_Start.X,allLength);
            }
            else{
                rect=GetBound();
            }
            GraphicsPath path=new GraphicsPath();
            path.AddRectangle(rect);
            if(path.IsVisible(new Point(x,y))){
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only when the legend is selected, outlines the same area Near tests and puts a round
        /// grab handle on each of its four corners.
        /// </summary>
        public override void DrawSelected(System.Drawing.Graphics g){
            if(m_IsSelected){
                //计算横向上图形数目
                int num=(int)((m_EndPointCanvs.X-m_StartPointCanvs.X)/(m_LegendHeigth+m_LegendHeigth*m_SizeLineSpacing));
                if(num<=0){
                    num=1;
                }
                //纵向矩形数
                int extra=m_LengthNum/num+1;//原意思怀疑的余数为：extra-1
                //计算宽度
                int allLength=(int)(m_LengthNum*(m_LegendHeigth+m_LegendHeigth*m_SizeLineSpacing));
                if(m_LengthNum<num){
                    using(Pen pen=this.BorderSelected.GetPen()){
                        // The frame starts one pixel above and left of m_Start and spans the used
                        // rows plus one pixel.
                        g.DrawRectangle(pen,m_Start.X-1,m_Start.Y-1,m_End.X-m_Start.X+1,allLength+1);

                        //上
                        Rectangle rectA=new Rectangle(m_Start.X,m_Start.Y,1,1);
                        rectA.Inflate(m_HalfGrab,m_HalfGrab);

                        //下
                        Rectangle rectB=new Rectangle(m_End.X-1,m_Start.Y+allLength+1,1,1);
                        rectB.Inflate(m_HalfGrab,m_HalfGrab);

                        //右上
                        Rectangle rectC=new Rectangle(m_End.X-1,m_Start.Y,1,1);
                        rectC.Inflate(m_HalfGrab,m_HalfGrab);

                        //左下
                        Rectangle rectD=new Rectangle(m_Start.X,m_Start.Y+allLength+1,1,1);
                        rectD.Inflate(m_HalfGrab,m_HalfGrab);

                        FillSelectedPoint fillPoint=new FillSelectedPoint();
                        //上
                        g.FillEllipse(fillPoint.MakeBrush(rectA),rectA);
                        g.DrawEllipse(pen,rectA);

                        //下
                        g.FillEllipse(fillPoint.MakeBrush(rectB),rectB);
                        g.DrawEllipse(pen,rectB);

                        //右上
                        g.FillEllipse(fillPoint.MakeBrush(rectC),rectC);
                        g.DrawEllipse(pen,rectC);

                        //左下
                        g.FillEllipse(fillPoint.MakeBrush(rectD),rectD);
                        g.DrawEllipse(pen,rectD);
                    }
                }
                else{
                    using(Pen pen=this.BorderSelected.GetPen()){
                        Rectangle rect=GetBound();
                        // The frame is drawn one pixel outside GetBound on every side.
                        rect.Inflate(1,1);
                        g.DrawRectangle(pen,rect);

                        //左上
                        Rectangle rectA=new Rectangle(m_Start.X,m_Start.Y,1,1);
                        rectA.Inflate(m_HalfGrab,m_HalfGrab);

                        //右下
                        Rectangle rectB=new Rectangle(m_End.X-1,m_End.Y-1,1,1);
                        rectB.Inflate(m_HalfGrab,m_HalfGrab);

                        //右上
                        Rectangle rectC=new Rectangle(m_End.X-1,m_Start.Y,1,1);
                        rectC.Inflate(m_HalfGrab,m_HalfGrab);

                        //左下
                        Rectangle rectD=new Rectangle(m_Start.X,m_End.Y-1,1,1);
                        rectD.Inflate(m_HalfGrab,m_HalfGrab);

                        FillSelectedPoint fillPoint=new FillSelectedPoint();
                        //左上
                        g.FillEllipse(fillPoint.MakeBrush(rectA),rectA);
                        g.DrawEllipse(pen,rectA);

                        //右下
                        g.FillEllipse(fillPoint.MakeBrush(rectB),rectB);
                        g.DrawEllipse(pen,rectB);

                        //右上
                        g.FillEllipse(fillPoint.MakeBrush(rectC),rectC);
                        g.DrawEllipse(pen,rectC);

                        //左下
                        g.FillEllipse(fillPoint.MakeBrush(rectD),rectD);
                        g.DrawEllipse(pen,rectD);
                    }
                }
            }
        }

        /// <summary>
        /// Takes the given rectangle as the legend's corners without recomputing entry size or num,
        /// so the next InitData call replaces them.
        /// </summary>
        public override void SetBound(Rectangle bound){
            m_Start=new Point(bound.X,bound.Y);
            m_End=new Point(bound.Right,bound.Bottom);
        }

        /// <summary>
        /// Deselects, calls Resize(w,h), re-lays out, then sets m_ScaleSize to the new canvas width
        /// over the old one; 400 to 600 gives 1.5. A zero width on either side leaves the scale
        /// unchanged.
        /// </summary>
        public override void ResizeControl(int w,int h){
            m_IsSelected=false;
            float length=m_EndPointCanvs.X-m_StartPointCanvs.X;
            Resize(w,h);
            InitData();
            float newlength=m_EndPointCanvs.X-m_StartPointCanvs.X;
            if(length!=0&&newlength!=0){
                this.m_ScaleSize=newlength/length;
            }
        }

        /// <summary>
        /// Stores the canvas corners and re-lays out at once, because placement and entries per
        /// column depend on the canvas width.
        /// </summary>
        public override void SetCanvsBound(Rectangle bound){
            m_StartPointCanvs=new Point(bound.X,bound.Y);
            m_EndPointCanvs=new Point(bound.Right,bound.Bottom);
            InitData();
        }
    }//end class
}//end namespace
