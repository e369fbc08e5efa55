using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    /// <summary>
    /// Region quadtree over a fixed rectangle. A node keeps objects itself until it holds
    /// MAX_OBJECTS (2) and has no children; the next insert splits it into four quadrants. An
    /// object that no single quadrant fully contains stays in the node above, so each inserted
    /// object sits in one node only.
    /// </summary>
    public class STOQT
    {
        // The number of objects this tree can hold before it has to split itsself in 4 sub-trees
        const int MAX_OBJECTS = 2;

        /// <summary>
        /// Null until the first Add, and set back to null by Clear. Insert treats a null list as
        /// room for one more object, even when children exist.
        /// </summary>
        private List<IControlObiect> MyObjects = null;

        // The Rectangle that defines our quad, With the center in the middle of it
        private Rectangle MyRectangle;

        /// <summary>
        /// Either null or four non-null children in this order: 0 top-left, 1 top-right, 2
        /// bottom-left, 3 bottom-right. The child accessors throw a NullReferenceException while it
        /// is null.
        /// </summary>
        private STOQT[] Nodes = null;

        // Public accessor to our root node
        public Rectangle QuadRect
        {
            get { return MyRectangle; }
        }

        // Allow access to our child nodes
        public STOQT TopLeftChild
        {
            get { return Nodes[0]; }
        }

        public STOQT TopRightChild
        {
            get { return Nodes[1]; }
        }

        public STOQT BottomLeftChild
        {
            get { return Nodes[2]; }
        }

        public STOQT BottomRightChild
        {
            get { return Nodes[3]; }
        }

        // Public accessor to the list of objects in this node
        public List<IControlObiect> Objects
        {
            get { return MyObjects; }
        }

        // This is a recursive method that counts up all the objects in the tree
        public int Count
        {
            get { return this.ObjectCount(); }
        }

        // This overload of the constructor creates a tree with an empty root
        public STOQT(Rectangle worldrectangle)
        {
            this.MyRectangle = worldrectangle;
        }

        // This overload of the constructor creates a tree with an empty root
        public STOQT(int x, int y, int width, int height)
        {
            this.MyRectangle = new Rectangle(x, y, width, height);
        }

        // This method tries to add the given object to the list
        // of objects in this node.
        void Add(IControlObiect item)
        {
            // Verify that the list has been created and create it if needed
            if (this.MyObjects == null)
                this.MyObjects = new List<IControlObiect>();

            // Add the items to our list
            this.MyObjects.Add(item);
        }

        // Will remove item from the node's list
        void Remove(IControlObiect item)
        {
            if (this.MyObjects != null)
                if (this.MyObjects.Contains(item))
                    this.MyObjects.Remove(item);
        }

        /// <summary>
        /// Counts the whole subtree, so each call walks every node below this one.
        /// </summary>
        int ObjectCount()
        {
            int result = 0;

            // Add up out objects
            if (this.MyObjects != null) result += this.MyObjects.Count;

            // Add up the objects in our child trees
            if (this.Nodes != null)
            {
                result += this.Nodes[0].ObjectCount();
                result += this.Nodes[1].ObjectCount();
                result += this.Nodes[2].ObjectCount();
                result += this.Nodes[3].ObjectCount();
            }
            

            return result;
        }

        // Will split the Quad into 4 subquads
        void Subdivide()
        {
            // Integer halving, and MyObjects must not be null here (Insert only calls this after
            // its null check). With an odd size the quadrants miss one column or row. For example,
            // width 101 gives two halves of 50 covering 0..99, so objects reaching column 100 stay
            // in this node.
            Point halfDimension = new Point(this.MyRectangle.Width / 2, this.MyRectangle.Height / 2);
            Point Center = new Point(this.MyRectangle.X + halfDimension.X, this.MyRectangle.Y + halfDimension.Y);

            this.Nodes = new STOQT[4];
            this.Nodes[0] = new STOQT(new Rectangle(this.MyRectangle.Left, this.MyRectangle.Top, halfDimension.X, halfDimension.Y));
            this.Nodes[1] = new STOQT(new Rectangle(Center.X, this.MyRectangle.Top, halfDimension.X, halfDimension.Y));
            this.Nodes[2] = new STOQT(new Rectangle(this.MyRectangle.Left, Center.Y, halfDimension.X, halfDimension.Y));
            this.Nodes[3] = new STOQT(new Rectangle(Center.X, Center.Y, halfDimension.X, halfDimension.Y));

            // Move our objects into the sub divisions
            // Note: a division could hold an object, so we look at getting the destination tree
            // for an object first, then handling it.
            for (int i = 0; i < this.MyObjects.Count; i++)
            {
                // Get the destination for the object
                STOQT dest = this.GetDestinationTree(this.MyObjects[i]);

                // Check that it is not ourselves...this is a little inefficient
                if (dest != this)
                {
                    // Since there is a new destination we move the object to the new tree
                    // Remove it from us and have the destination add it, since it is contained
                    // in its bounds
                    dest.Insert(this.MyObjects[i]);
                    // The object is handed to the child before it is removed here. Removing shifts
                    // the later items down one slot, hence the i-- so that none is skipped.
                    this.Remove(this.MyObjects[i]);

                    // Reset our counter since our collection have been modified
                    i--;
                }
            }
        }

        // Figures out which subdivion an object lives in
        STOQT GetDestinationTree(IControlObiect item)
        {
            // Default destination is no destination
            STOQT destination = this;

            // Decide which of the 4 nodes fully contains the object

            // Note: if the object lives on the border of the quad, it will return our area as
            // the destination
            if (Nodes[0].QuadRect.Contains(item.RectArea))
                destination = Nodes[0];
            else
                if (Nodes[1].QuadRect.Contains(item.RectArea))
                    destination = Nodes[1];
                else
                    if (Nodes[2].QuadRect.Contains(item.RectArea))
                        destination = Nodes[2];
                    else
                        if (Nodes[3].QuadRect.Contains(item.RectArea))
                            destination = Nodes[3];


            // If the object doesn't fit perfectly in a child, we need to insert
            // it into our tree
            return destination;
        }

        // Clears this node and all its subnodes, keeping the root
        public void Clear()
        {
            // Children are cleared first and then dropped. This node keeps its rectangle, so the
            // tree can be filled again.
            if (this.Nodes != null)
            {
                Nodes[0].Clear();
                Nodes[1].Clear();
                Nodes[2].Clear();
                Nodes[3].Clear();

                this.Nodes = null;
            }

            if (MyObjects != null)
            {
                // Clear out our objects

                MyObjects.Clear();
                this.MyObjects = null;
            }
        }

        // Will recursively look for item and remove it from the tree
        public void Delete(IControlObiect item)
        {
            // Children are searched only when the item is not in this node. The search goes by
            // identity, not by area, so it still finds an item whose RectArea changed after it was
            // inserted.
            bool Looked = false;

            if (this.MyObjects != null)
                if (this.MyObjects.Contains(item))
                {
                    this.Remove(item);
                    Looked = true;
                }

            if (this.Nodes != null)
                if (!Looked)
                {
                    Nodes[0].Delete(item);
                    Nodes[1].Delete(item);
                    Nodes[2].Delete(item);
                    Nodes[3].Delete(item);
                }

            // Once we have deleted the item, we should look if we can remove out subnodes
            if (this.Nodes != null)
                if (Nodes[0].Count == 0 && Nodes[1].Count == 0 && Nodes[2].Count == 0 && Nodes[3].Count == 0)
                {
                    // The children are dropped once all four subtrees are empty; objects kept in
                    // this node stay. Each Count check walks the whole child subtree.
                    Nodes[0] = null;
                    Nodes[1] = null;
                    Nodes[2] = null;
                    Nodes[3] = null;
                    this.Nodes = null;
                }
        }

        // Will move an object from one part of the tree to another
        public bool MoveObject(IControlObiect item)
        {
            // Start out by deleting the object from the tree
            this.Delete(item);

            // Now we should add it back into the tree
            this.Insert(item);

            // Always returns true. Insert places the item by its current RectArea, so call this
            // after the area changes.
            return true;
        }

        // Will look for the given item (very inefficient!) and return it's node 
        // Return true if found, else false
        public bool FindLeaf(IControlObiect item, ref STOQT tree)
        {
            // Verify that the node contains the item, else no need to branch farther
            if (this.MyRectangle.Contains(item.RectArea))
            {
                // if there are no subsections, we are the tree with this object
                if (Nodes == null)
                {
                    // A leaf whose rectangle contains the item's area counts as found, whether or
                    // not the item is stored in it.
                    tree = this;
                    return true;
                }
                
                // Invesitgate our children
                if (Nodes[0].FindLeaf(item, ref tree))
                { }
                else
                    if (Nodes[1].FindLeaf(item, ref tree))
                    { }
                    else
                        if (Nodes[2].FindLeaf(item, ref tree))
                        { }
                        else
                            if (Nodes[3].FindLeaf(item, ref tree))
                            { }
                            else
                                tree = this;



                // Also reached when no child contains the area. In that case tree is this node,
                // which holds the area, and true is still returned.
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// An item that does not intersect this node is dropped without notice, so at the root an
        /// object outside the world rectangle is never stored. For example, a leaf holding 2
        /// objects that gets a third splits, moves the two down wherever a quadrant contains them,
        /// then places the third.
        /// </summary>
        public void Insert(IControlObiect item)
        {
            // Verify that the object's tree intersects with the item
            if (this.MyRectangle.Intersects(item.RectArea) == false)
                return;

            // If the tree node doesn't have any objects, insert it now
            // Alternatley if you can fit the item in this node, do it
            if ((this.MyObjects == null) ||
                ((this.Nodes == null) && (this.MyObjects.Count + 1 <= MAX_OBJECTS)))
            {
                // Taken either because the list does not exist yet or because this leaf has room:
                // Count + 1 <= 2.
                this.Add(item);
                return;
            }

            // If we don't have subdivisions and we can't fit the item, subdivide
            if (this.Nodes == null)
                this.Subdivide();

            // Find out which tree this object should go in and add it
            STOQT destination = this.GetDestinationTree(item);

            // If this tree is the same as the destination add it here or it can't fit neither
            // Other words the GetDestTree tell us to add it here  
            if (destination == this)
            {
                this.Add(item);
                return;
            }
            // Other wise put it in the destinationtree
            destination.Insert(item);
        }

        /// <summary>
        /// If the query rectangle covers this whole node, everything below is updated without
        /// further tests. Otherwise only objects whose area intersects it are updated. Each object
        /// sits in one node, so it is updated at most once per call.
        /// </summary>
        public void UpdateObiects(Rectangle rect, MyGameTime time)
        {
            if (rect.Contains(this.MyRectangle)) { this.UpdateAllObiects(time); return; };

            if (rect.Intersects(this.MyRectangle))
            {
                if (this.MyObjects != null)
                    for (int i = 0; i < this.MyObjects.Count; i++)
                        if (rect.Intersects(this.MyObjects[i].RectArea))
                            this.MyObjects[i].Update(time, true);

                if (Nodes != null)
                {
                    this.Nodes[0].UpdateObiects(rect, time);
                    this.Nodes[1].UpdateObiects(rect, time);
                    this.Nodes[2].UpdateObiects(rect, time);
                    this.Nodes[3].UpdateObiects(rect, time);
                }
            }
        }

        public void UpdateAllObiects(MyGameTime time)
        {
            if (this.MyObjects != null)
                for (int i = 0; i < this.MyObjects.Count; i++)
                    this.MyObjects[i].Update(time, true);


            if (Nodes != null)
            {
                this.Nodes[0].UpdateAllObiects(time);
                this.Nodes[1].UpdateAllObiects(time);
                this.Nodes[2].UpdateAllObiects(time);
                this.Nodes[3].UpdateAllObiects(time);
            }
        }

        /// <summary>
        /// Restarts every object in the subtree, whatever its area.
        /// </summary>
        public void RestartAllObiect()
        {
            if (this.MyObjects != null)
                for (int i = 0; i < this.MyObjects.Count; i++)
                    this.MyObjects[i].RestartElement();

          
            if (Nodes != null)
            {
                this.Nodes[0].RestartAllObiect();
                this.Nodes[1].RestartAllObiect();
                this.Nodes[2].RestartAllObiect();
                this.Nodes[3].RestartAllObiect();
            }
        }

        // Will find all objects that intersect the rectangle and store them in results
        public void GetObjects(Rectangle rect, ref List<IControlObiect> results)
        {
            // A null list makes the call do nothing. Results are appended and never cleared, so
            // the caller resets the list between queries.
            if (results == null) return;

           
            // The node lies fully inside the query, so everything below is taken without testing
            // each object.
            if (rect.Contains(this.MyRectangle)) { this.GetAllObjects(ref results); return; }

            // If this part of the tree does not contain or intersect the range, then don't bother
            // looking into this tree, else Look into its sub nodes

            if (rect.Intersects(this.MyRectangle))
            {
                // We are in an area that contains some objects, compare for each
                if (this.MyObjects != null)
                    for (int i = 0; i < this.MyObjects.Count; i++)
                        if (rect.Intersects(this.MyObjects[i].RectArea)) results.Add(this.MyObjects[i]);

                if (this.Nodes != null)
                {
                    // Look in our children because we intersect the range, but we are
                    // not filly enveloped by the rect
                    this.Nodes[0].GetObjects(rect, ref results);
                    this.Nodes[1].GetObjects(rect, ref results);
                    this.Nodes[2].GetObjects(rect, ref results);
                    this.Nodes[3].GetObjects(rect, ref results);
                }
            }
        }

        // Will insert all objects in this subtree on the results list
        public void GetAllObjects(ref List<IControlObiect> results)
        {
            // results must not be null here; unlike GetObjects, this method does not check.
            if (this.MyObjects != null) results.AddRange(this.MyObjects);

            if (this.Nodes != null)
            {
                this.Nodes[0].GetAllObjects(ref  results);
                this.Nodes[1].GetAllObjects(ref  results);
                this.Nodes[2].GetAllObjects(ref  results);
                this.Nodes[3].GetAllObjects(ref  results);
            }
        }

    }
}
