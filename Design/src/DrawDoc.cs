/*
 * Keeps the drawing objects of one document in an ordered list, along with a modified flag and the
 * view that shows them. Add links each object back to the document, so the moves it makes later
 * can set Modified. Draw paints in list order, so later objects cover earlier ones. ObjectAt
 * searches from the end, so the topmost object under a point wins.
 */
using System.Collections.Generic;
using System.Collections;
using System.Drawing;


namespace Design
{
    public class DrawDoc
    {
        private bool m_bModified;
        private DrawView m_view;

        /// <summary>
        /// The index is the z-order: index 0 is painted first and lies at the bottom.
        /// </summary>
        public ArrayList m_objects = new ArrayList();

        public DrawDoc()
        {
            m_bModified = false;
        }

        public DrawView View
        {
            get { return m_view; }
            set { m_view = value; }
        }

        public void Draw(Graphics g, DrawView view)
        {

            foreach (DrawObj obj in m_objects)
            {
                obj.Draw(g);

                // The tracker is painted straight after its own object, so objects later in the
                // list can paint over a selected object's frame.
                if (view.IsActive && view.IsSelected(obj))
                    obj.DrawTracker(g, TrackerState.selected);
            }

        }
        public void Add(DrawObj drawObj)
        {
            m_objects.Add(drawObj);
            drawObj.m_document = this;
            m_bModified = true;
        }

        /// <summary>
        /// The removed object keeps its m_document reference.
        /// </summary>
        public void Remove(DrawObj drawObj)
        {
            m_objects.Remove(drawObj);
            m_bModified = true;
        }

        public void Clear()
        {
            m_objects.Clear();
            m_bModified = true;
        }

        public DrawObj ObjectAt(Point point)
        {
            // A 1x1 probe rectangle lets the rectangle-based Intersects serve as a point test. For
            // example, point (10, 20) becomes the rectangle (10, 20, 1, 1).
            Rectangle rect = new Rectangle(point.X, point.Y, 1, 1);
            for (int i = m_objects.Count - 1; i >= 0; i--)
            {
                DrawObj obj = (DrawObj)m_objects[i];

                if (obj.Intersects(rect))
                    return obj;
            }

            return null;
        }

        public bool Modified
        {
            get { return m_bModified; }
            set { m_bModified = value; }
        }

    }
}
