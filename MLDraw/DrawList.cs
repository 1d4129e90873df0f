/*
 * Keeps the shapes shown on one control in drawing order, so later items are painted on top of
 * earlier ones. It gives the owning code hit-testing and selection through each shape's Near, and
 * redraws a region through GetBound, Draw and DrawSelected. It also filters shapes by type name
 * and passes a new control size to every shape.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace MLDraw
{
    public class DrawList:List<DrawBase>
    {
       
        private Control m_Owner;
        public DrawList(Control owner)
        {
            m_Owner = owner;
        }


        /// <summary>
        /// Checks every item and keeps the last match, so the shape drawn on top is returned. ID
        /// receives that index, or -1 with a null result when nothing is near.
        /// </summary>
        internal DrawBase GetNear(int x, int y, ref int ID)
        {
            int find = -1;
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Near(x, y))
                {
                    find = i;
                }
            }


            ID = find;
            if (find == -1)
            {
                return null;
            }
            return this[find];
        }

        /// <summary>
        /// Clears the selection flag on every shape.
        /// </summary>
        internal void SelectedOne()
        {
            foreach (DrawBase db in this)
            {
                db.IsSelected = false;
            }
        }

        /// <summary>
        /// Marks only the topmost shape under the point. Other shapes keep their current selection
        /// flag. A click that hits nothing clears all selections.
        /// </summary>
        internal void SelectedOne(int x,int y)
        {
            int find = -1;         
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Near(x, y))
                {
                    find = i;
                }
            }

            if (find == -1)
            {
                SelectedOne();
                return;
            }

            this[find].IsSelected = true;
        }

        internal void Draw(Graphics g)
        {            
            foreach (DrawBase db in this)
            {
                db.Draw(g); 
            }
           
        }

        /// <summary>
        /// Runs two passes so that every selection mark is painted after all shapes in the region.
        /// Shapes whose bounds do not meet rect are skipped in both passes.
        /// </summary>
        internal void Draw(Graphics g,Rectangle rect)
        {
            foreach (DrawBase db in this)
            {
                if (rect.IntersectsWith(db.GetBound()))
                {
                    db.Draw(g);
                }
            }

            foreach (DrawBase db in this)
            {
                
                if (rect.IntersectsWith(db.GetBound()) && db.IsSelected)
                {
                    db.DrawSelected(g);
                }
            }
        }

        internal List<DrawBase> GetObjs(DrawObjType type)
        {
            List<DrawBase> allObjs = new List<DrawBase>();

            foreach (DrawBase db in this)
            {
                // Matches by substring of the full type name, namespace included. A shape is
                // returned when that name contains the text of the enum value.
                if (db.GetType().ToString().Contains(type.ToString()))
                {
                    allObjs.Add(db);
                }
            }


            return allObjs;
        }

        /// <summary>
        /// Forwards the new control size to each shape's own ResizeControl.
        /// </summary>
        internal void ResizeControls(int w, int h)
        {
            for (int i = 0; i < Count; i++)
            {
                this[i].ResizeControl(w, h);
            }
        }
    }
}
