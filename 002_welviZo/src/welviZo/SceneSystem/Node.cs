/*
 * Forms the scene-graph base: a named node with a Children list, a Parent link, a ZOrder-sorted
 * list and an Actions list of effects. Handlers on Actions register each added effect with the
 * global ActionsProvider.Actions and unregister it when it is removed or cleared. The add methods
 * detach a node from any earlier parent, so a node sits in one Children list only. In Update a
 * parent steps each child's actions before updating that child, and a root node steps its own
 * actions. Initialize, LoadContent and Draw recurse through Children in list order.
 */
namespace welviZo.SceneSystem
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using welviZo.Base;
    using welviZo.Abstracts;
    using welviZo.Graphics;
    using welviZo.Input;
    using welviZo.Effects;
    using Effect = welviZo.Effects.Effect;

    public class Node : IDisposable
    {
        public Node(string name)
        {
            this.Name = name;
            this.Children = new List<Node>();
            // These handlers mirror changes to Actions into ActionsProvider; Dispose removes them
            // again.
            Actions.OnAction += OnAction;
            Actions.BeforeAction += BeforeAction;
        }
        
        private int _zOrder { get; set; }

        public virtual void Dispose()
        {
            // Clear runs while the handlers are still subscribed, so BeforeAction can unregister
            // the stopped effects from ActionsProvider.
            foreach(var action in Actions)
            {
                action.Stop();
            }
            Actions.Clear();
            Actions.OnAction -= OnAction;
            Actions.BeforeAction -= BeforeAction;

            // Children are disposed recursively but stay in Children with their Parent links
            // unchanged.
            foreach (var item in Children)
            { 
                item.Dispose();
            }
        }
        public string ID { get; set; }
        public string Name { get; set; }
        public List<Node> Children { get; set; }
        public Node Parent { get; set; }
        public bool ControlByParent { get; set; }
        public Events<Effect> Actions = new Events<Effect>();
        /// <summary>
        /// Kept sorted by ascending ZOrder and filled only through UpdateZOrder. Update and Draw
        /// here iterate Children, not this list.
        /// </summary>
        protected List<Node> ZOrderer = new List<Node>();

        private void BeforeAction(Events<Effect> sender, Events<Effect>.ActionEventArgs e, ref bool cancel)
        {
            // Runs before the list empties, so the effects about to be cleared can still be
            // enumerated and removed from ActionsProvider.
            if(e.Action == Events<Effect>.ListAction.Clear)
            {
                foreach(var item in Actions)
                {
                    ActionsProvider.Actions.Remove(item);
                }
            }
        }

        private void OnAction(Events<Effect> sender, Events<Effect>.ActionEventArgs e)
        {
            switch(e.Action)
            { 
                case Events<Effect>.ListAction.Add:
                    // The effect is bound to this node before it is registered globally.
                    e.Item.InitializeTarget(this);
                    ActionsProvider.Actions.Add(e.Item);
                    break;
                case Events<Effect>.ListAction.Remove:
                    ActionsProvider.Actions.Remove(e.Item);
                    break;
            }
        }

        public int ZOrder
        {
            get { return _zOrder; }
            set
            {
                _zOrder = value;
                // Only a node with a parent is re-sorted, so setting ZOrder before AddChild leaves
                // the node out of its parent's ZOrderer.
                if(Parent != null)
                {
                    Parent.UpdateZOrder(this);
                }
            }
        }

        /// <summary>
        /// Removes the child and counts the entries whose ZOrder is at or below its own, stopping
        /// at the first higher one. For ZOrders [1,3,3,5] and a child with ZOrder 3, i becomes 3,
        /// so the child goes before 5 and after the equal ones.
        /// </summary>
        public void UpdateZOrder(Node childItem)
        {
            ZOrderer.Remove(childItem);
            var i = 0;
            foreach (var item in ZOrderer)
            {
                if (childItem.ZOrder >= item.ZOrder)
                {
                    i++;
                    continue;
                }

                break;
            }
            if(i == ZOrderer.Count)
            {
                ZOrderer.Add(childItem);
            }else
            {
                ZOrderer.Insert(i, childItem);
            }
        }


        /// <summary>
        /// Add child
        /// </summary>
        /// <param name="child"></param>
        /// <returns>Current count of child</returns>
        public virtual int AddChild(Node child)
        {
            if (child != null)
            {
                // A node with a parent, this one too, is detached from it first, so it sits in
                // only one parent's Children, once.
                if(child.Parent != null)
                {
                    child.RemoveFromParent();
                }
                child.Parent = this;
                this.Children.Add(child);
            }

            return this.Children.Count;
        }

        /// <summary>
        /// With zOrder true the child goes to index 0, so Node.Draw draws it before its siblings.
        /// </summary>
        public virtual int AddChildAndControlByParent(Node child, bool zOrder = false)
        {
            if (child != null)
            {
                if (child.Parent != null)
                {
                    child.RemoveFromParent();
                }
                child.Parent = this;
                child.ControlByParent = true;
                if(zOrder)
                {
                    this.Children.Insert(0, child);
                }else
                {
                    this.Children.Add(child);
                }
            }

            return this.Children.Count;
        }

        /// <summary>
        /// Null entries are skipped. Passing the same node twice detaches it and appends it again,
        /// so it ends up once, at the end.
        /// </summary>
        public virtual int AddChilds(params Node[] children)
        {
            foreach (var child in children)
            {
                if (child != null)
                {
                    if (child.Parent != null)
                    {
                        child.RemoveFromParent();
                    }
                    child.Parent = this;
                    this.Children.Add(child);
                }
            }
            return this.Children.Count;
        }

        /// <summary>
        /// Inserts at index 0, so the child is drawn and updated before its siblings.
        /// </summary>
        public virtual int AddChildZ(Node child)
        {
            if (child != null)
            {
                if (child.Parent != null)
                {
                    child.RemoveFromParent();
                }
                child.Parent = this;
                this.Children.Insert(0, child);
            }

            return this.Children.Count;
        }

        public virtual bool RemoveFromParent()
        {
            if (this.Parent != null)
            {
                return this.Parent.RemoveChild(this);
            }

            return false;
        }
        

        /// <summary>
        /// Removes only the first child whose Name matches. Every child must have a non-null Name,
        /// since Equals is called on it.
        /// </summary>
        public bool RemoveChildByName(string name)
        {
            for (int i = 0; i < this.Children.Count; i++)
            {
                var child = this.Children[i];
                if (child.Name.Equals(name))
                {
                    this.Children.Remove(child);
                    ZOrderer.Remove(child);
                    child.Parent = null;
                    return true;
                }
            }
            return false;
        }
        public bool RemoveChild(Node child)
        {
            // The lock guards this removal only; the other methods that change Children take no
            // lock.
            lock (this.Children)
            {
                if (this.Children.Remove(child))
                {
                    ZOrderer.Remove(child);
                    child.Parent = null;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// An out-of-range index throws ArgumentOutOfRangeException from GetChildAtIndex.
        /// </summary>
        public bool RemoveChildAtIndex(int index)
        {
            return this.RemoveChild(this.GetChildAtIndex(index));
        }
        public Node GetChildAtIndex(int index)
        {
            Node result = null;
            try
            {
                result = this.Children[index];
                return result;
            }
            catch (ArgumentOutOfRangeException)
            {
                throw;
            }
        }

        /// <summary>
        /// Depth-first: matching direct children come first, then each child's subtree in Children
        /// order.
        /// </summary>
        public List<T> GetAllRecursiveChildren<T>() where T: class
        {
            var childs = this.GetChildsByType<T>();
            foreach (var child in this.Children)
            {
                childs.AddRange(child.GetAllRecursiveChildren<T>());
            }
            return childs;
        }

        /// <summary>
        /// Detaches the whole subtree and clears ControlByParent, but stops no actions and leaves
        /// ZOrderer as it is.
        /// </summary>
        public void RemoveAllChild()
        {
            for (int i = 0; i < this.Children.Count; i++)
            {
                this.Children[i].Parent = null;
                this.Children[i].ControlByParent = false;
                this.Children[i].RemoveAllChild();
            }
            this.Children.Clear();
        }
        public Node GetChildByName(String name)
        {
            for (int i = 0; i < this.Children.Count; i++)
            {
                if (this.Children[i].Name.Equals(name))
                {
                    return this.Children[i];
                }
            }
            return null;
        }
        public T GetChildByName<T>(string name) where T:class
        {
            for (int i = 0; i < this.Children.Count; i++)
            {
                if (this.Children[i].Name.Equals(name))
                {
                    // The search stops at the first name match, so a match of another type returns
                    // null even if a later child would fit.
                    return this.Children[i] as T;
                }
            }
            return null;
        }
        public List<T> GetChildsByType<T>() where T : class
        {
            List<T> list = new List<T>();
            for (int i = 0; i < this.Children.Count; i++)
            {
                if (this.Children[i] is T)
                {
                    list.Add(this.Children[i] as T);
                }
            }
            return list;
        }

        /// <summary>
        /// Each child's actions are stepped by its parent just before the child updates; only a
        /// root steps its own, so each effect advances once per frame.
        /// </summary>
        public virtual void Update(GameTime gameTime)
        {
            for (int i = 0; i < this.Children.Count; i++)
            {                
                Node child = this.Children[i];
                if (child == null) continue;
                foreach(var action in child.Actions)
                {
                    action.Step(gameTime.ElapsedGameTime);
                }
                child.Update(gameTime);
            }

            if(Parent == null)
            {
                foreach (var action in this.Actions)
                {
                    action.Step(gameTime.ElapsedGameTime);
                }
            }
        }

        public virtual void Initialize()
        {
            for (int i = 0; i < this.Children.Count; i++)
            {
                Node child = this.Children[i];
                if (child == null) continue;
                child.Initialize();
            }
        }
        public virtual void LoadContent(ContentManager contentManager)
        {
                for (int i = 0; i < this.Children.Count; i++)
                {
                    Node child = this.Children[i];
                    if (child == null) continue;
                    child.LoadContent(contentManager);
                }
        }
        public virtual void Draw()
        {
                for (int i = 0; i < this.Children.Count; i++)
                {
                    Node child = this.Children[i];
                    if (child == null) continue;
                    child.Draw();
                }
        }
        
        public void ClearActions()
        {
            Actions.Clear();
        }
    }
}
