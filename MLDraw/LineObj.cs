/*
 * Draws a straight line between two points on a ring around the canvas centre, each point given by
 * an angle, with a numeric label at its midpoint. The constructor adjusts the angles by
 * m_StartAngle and the m_IsCW direction. InitData then turns them into the bounding corners
 * m_Start and m_End, plus the flag m_PointJust that says which diagonal of that box the line
 * follows. Draw, Near and DrawSelected rebuild the endpoints from those three fields, and
 * ResizeControl and SetCanvsBound rerun InitData against the new canvas.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using CSMath;

namespace MLDraw{
    class LineObj:DrawBase{
        /// <summary>
        /// Static defaults read by the constructor. The Color default is overwritten there by the
        /// colour argument.
        /// </summary>
        public struct DefaultLineObj{
            public static bool IsDrowText=true;
            public static int TextLength=1;
            public static float Width=2.0f;
            public static DashStyle Style=DashStyle.Dash;
            public static float DashOn=1.0f;
            public static float DashOff=1.0f;
            public static Color Color=Color.Red;
        }
        /// <summary>
        /// Setting SAngle or EAngle stores the value as given, without the constructor's
        /// adjustment, and the line does not move until InitData runs.
        /// </summary>
        private float m_SAngle;
        public float SAngle{
            get{
                return m_SAngle;
            }
            set{
                m_SAngle=value;
            }
        }
        private float m_EAngle;
        public float EAngle{
            get{
                return m_EAngle;
            }
            set{
                m_EAngle=value;
            }
        }

        private Point m_Start;
        public Point Start{
            get{
                return m_Start;
            }
            set{
                m_Start=value;
            }
        }

        private Point m_End;
        public Point End{
            get{
                return m_End;
            }
            set{
                m_End=value;
            }
        }

        /// <summary>
        /// True when the line runs from the box's top-left to bottom-right corner; false when it
        /// runs from bottom-left to top-right.
        /// </summary>
        private bool m_PointJust;

        /// <summary>
        /// Angles are in degrees. When m_IsCW is set, they are offset by m_StartAngle. Otherwise
        /// they are measured from m_StartAngle and negated; with m_StartAngle 90, an angle of 30
        /// becomes 60.
        /// </summary>
        public LineObj(Color color,float sAngle,float eAngle
            ,string text,string topText){

            m_SAngle=sAngle;
            m_EAngle=eAngle;
            if(this.m_IsCW){
                this.m_SAngle=m_StartAngle+m_SAngle;
                this.m_EAngle=m_StartAngle+m_EAngle;
            }
            else{
                this.m_SAngle=-(this.m_SAngle-this.m_StartAngle);
                this.m_EAngle=-(this.m_EAngle-this.m_StartAngle);
            }

            this.m_Border=new Border();
            this.m_Border.Width=DefaultLineObj.Width;
            this.m_Border.Style=DefaultLineObj.Style;
            this.m_Border.DashOn=DefaultLineObj.DashOn;
            this.m_Border.DashOff=DefaultLineObj.DashOff;
            this.m_Border.Color=DefaultLineObj.Color;
            // The colour argument replaces the default colour set on the line above.
            this.m_Border.Color=color;

            this.m_Text=text;
            this.m_TopText=topText;
            this.m_IsDrowText=DefaultLineObj.IsDrowText;
            m_TextLength=DefaultLineObj.TextLength;
            InitData();
        }

        /// <summary>
        /// Places both points on a circle centred on the canvas, then records their bounding box
        /// and the diagonal between them.
        /// </summary>
        private void InitData(){
            double startX=this.m_SAngle*Math.PI/180.0;
            double startY=this.m_EAngle*Math.PI/180.0;
            //文本显示位置
            double d=(double)(Math.Abs(this.m_EndPointCanvs.X-this.m_StartPointCanvs.X)/2)*this.m_RingSize/100;
            double rx=(this.m_StartPointCanvs.X+this.m_EndPointCanvs.X)/2;
            double ry=(this.m_StartPointCanvs.Y+this.m_EndPointCanvs.Y)/2;

            // Cosine and sine map to screen positions with y growing downward, so a larger angle
            // turns clockwise on screen.
            int x=(int)(rx+(Math.Cos(startX)*d));
            int y=(int)(ry+(Math.Sin(startX)*d));
            int x1=(int)(rx+(Math.Cos(startY)*d));
            int y1=(int)(ry+(Math.Sin(startY)*d));

            // When both coordinates rise together, or both fall together, the line runs top-left
            // to bottom-right.
            if(x<=x1&&y<=y1){
                this.m_PointJust=true;
            }
            else if(x>=x1&&y>=y1){
                this.m_PointJust=true;
            }
            else if(x>=x1&&y<y1){
                this.m_PointJust=false;
            }
            else if(x<x1&&y>=y1){
                this.m_PointJust=false;
            }

            if(m_PointJust){
                m_Start=new Point(x,y);
                m_End=new Point(x1,y1);
            }
            else{
                // Otherwise the coordinates are recombined so that m_Start and m_End are opposite
                // box corners. Example: centre (200,200), d 100 and angles 0 and 90 give points
                // (300,200) and (200,300), stored as (200,200) and (300,300) with m_PointJust
                // false.
                m_Start=new Point(x1,y);
                m_End=new Point(x,y1);
            }
        }

        public override Rectangle GetBound(){
            int left=this.m_Start.X<this.m_End.X?this.m_Start.X:this.m_End.X;
            int top=this.m_Start.Y<this.m_End.Y?this.m_Start.Y:this.m_End.Y;
            int right=this.m_Start.X<this.m_End.X?this.m_End.X:this.m_Start.X;
            int bottom=this.m_Start.Y<this.m_End.Y?this.m_End.Y:this.m_Start.Y;
            return Rectangle.FromLTRB(left,top,right,bottom);
        }

        /// <summary>
        /// Draws along the diagonal chosen by m_PointJust, so the example above runs from (200,300)
        /// to (300,200).
        /// </summary>
        public override void Draw(System.Drawing.Graphics g){
            Rectangle rect=this.GetBound();
            using(Pen pen=m_Border.GetPen()){
                if(m_PointJust){
                    g.DrawLine(pen,new Point(rect.X,rect.Y),
                                new Point(rect.Right,rect.Bottom));
                }
                else{
                    g.DrawLine(pen,new Point(rect.Left,rect.Bottom),
                                new Point(rect.Right,rect.Top));
                }
            }
            //文字
            Point p=new Point((m_Start.X+m_End.X)/2,(m_Start.Y+m_End.Y)/2);
            if(m_IsDrowText)
                m_FontBase.Drow(g,p,Convert.ToDouble(m_Text).ToString("F"+m_TextLength.ToString()),m_ScaleSize,0);
        }

        /// <summary>
        /// A point hits when it lies within m_HalfGrab of the line's infinite extension and also
        /// inside the bounding box grown by m_HalfGrab, which trims the ends.
        /// </summary>
        public override bool Near(int x,int y){
            int startX,startY,endX,endY;
            // Rebuilds the true endpoints from the stored corners. When m_PointJust is false, they
            // are the top-right and bottom-left corners.
            if(m_PointJust){
                startX=m_Start.X;
                startY=m_Start.Y;
                endX=m_End.X;
                endY=m_End.Y;
            }
            else{
                startX=m_End.X;
                startY=m_Start.Y;
                endX=m_Start.X;
                endY=m_End.Y;
            }
             
            //同一点
            if(startX==endX&&startY==endY){
                endX+=1;
                endY+=1;
            }
            // a, b and c define the line through both endpoints, and length is the signed
            // perpendicular distance. From (0,0) to (10,0), a = 0, b = 10 and c = 0, so the point
            // (5,3) gives -3, within a m_HalfGrab of 4.
            double length;
            float a=endY-startY;
            float b=endX-startX;
            float c=b*startY-a*startX;
            length=(a*x-b*y+c)/Math.Sqrt(a*a+b*b);
            if(length>=-m_HalfGrab&&length<=m_HalfGrab){
                RectangleF rect=this.GetBound();
                rect.Inflate(m_HalfGrab,m_HalfGrab);
                return rect.Contains(x,y);
            }
            return false;
        }

        /// <summary>
        /// Stores the corners without changing m_PointJust, so the line keeps its diagonal
        /// direction in the new box.
        /// </summary>
        public override void SetBound(Rectangle bound){
            m_Start=new Point(bound.X,bound.Y);
            m_End=new Point(bound.Right,bound.Bottom);
        }

        /// <summary>
        /// Puts handles on the two real endpoints, pairing corners the same way as Near. The -1
        /// keeps a handle on the last pixel inside the box.
        /// </summary>
        public override void DrawSelected(System.Drawing.Graphics g){
            if(m_IsSelected){
                Rectangle rectA,rectB;//左上右下
                if(this.m_PointJust){
                    rectA=new Rectangle(m_Start.X,m_Start.Y,1,1);
                    rectA.Inflate(m_HalfGrab,m_HalfGrab);

                    rectB=new Rectangle(m_End.X-1,m_End.Y-1,1,1);
                    rectB.Inflate(m_HalfGrab,m_HalfGrab);
                }
                else{
                    rectA=new Rectangle(m_End.X-1,m_Start.Y,1,1);
                    rectA.Inflate(m_HalfGrab,m_HalfGrab);

                    rectB=new Rectangle(m_Start.X,m_End.Y-1,1,1);
                    rectB.Inflate(m_HalfGrab,m_HalfGrab);
                }
                using(Pen pen=this.BorderSelected.GetPen()){
                    FillSelectedPoint fillPoint=new FillSelectedPoint();
                    //左上
                    g.FillEllipse(fillPoint.MakeBrush(rectA),rectA);
                    g.DrawEllipse(pen,rectA);

                    //右下
                    g.FillEllipse(fillPoint.MakeBrush(rectB),rectB);
                    g.DrawEllipse(pen,rectB);
                }
            }
        }

        /// <summary>
        /// Deselects, calls Resize(w,h), recomputes the points, and scales the label by the ratio
        /// of new to old canvas width, skipping it when either width is zero.
        /// </summary>
        public override void ResizeControl(int w,int h){
            m_IsSelected=false;
            float length=m_EndPointCanvs.X-m_StartPointCanvs.X;
            Resize(w,h);
            InitData();
            float newlength=this.m_EndPointCanvs.X-this.m_StartPointCanvs.X;
            if(length!=0&&newlength!=0){
                this.m_ScaleSize=newlength/length;
            }
        }

        /// <summary>
        /// Stores the canvas corners and recomputes the points at once, since the centre and radius
        /// come from the canvas.
        /// </summary>
        public override void SetCanvsBound(Rectangle bound){
            m_StartPointCanvs=new Point(bound.X,bound.Y);
            m_EndPointCanvs=new Point(bound.Right,bound.Bottom);
            InitData();
        }
    }
}
