/*
 * Builds a tree of boolean tests from an XML expression node and evaluates it against an object
 * with a caller-supplied IFilter. The constructor wraps the node's first child. createExpression
 * maps each element to an and, or, not or leaf filter test, recursing through composite nodes.
 * Test walks the tree, and each leaf asks IFilter.testAttribute about one name and value.
 */
using System;
using System.Xml;
using System.Collections;


namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
    /// <summary>
    /// 实现Filter的各种组合(and,or,not)
    /// </summary>
    public class FilterExpression
    {
        internal abstract class AbstractExpression
        {
            public abstract bool Test(Object obj,IFilter filter);
        }

        /// <summary>
        /// Reads every child node. Each one, comments included, must carry one of the known tags,
        /// or construction throws.
        /// </summary>
        abstract class CompositeExpression:AbstractExpression
        {
            protected ArrayList m_list=new ArrayList();

            public CompositeExpression(XmlNode node)
            {
                XmlNodeList childList=node.ChildNodes;
                foreach (XmlNode n in childList)
                {
                    m_list.Add(createExpression(n));
                }
            }
        }

        class SingleExpression:AbstractExpression
        {
            AbstractExpression child;

            /// <summary>
            /// Only the first child is used. An element without children leaves Item(0) null, and
            /// createExpression then fails on it.
            /// </summary>
            public SingleExpression(XmlNode node)
            {
               XmlNodeList children= node.ChildNodes;
               child=createExpression(children.Item(0));
            }

            public override bool Test(Object obj,IFilter filter)
            {
                return child.Test(obj,filter);
            }
        }

        /// <summary>
        /// not对应的Expression类
        /// </summary>
        class NotExpression:SingleExpression
        {
            public NotExpression(XmlNode node):base(node)
            {
            }
            public override bool Test(Object obj, IFilter filter)
            {
                return !base.Test (obj, filter);
            }
        }

        class OrExpression:CompositeExpression
        {
            public OrExpression(XmlNode node) : base(node)
            {
                
            }

            /// <summary>
            /// Stops at the first true child; with no children the result is false.
            /// </summary>
            public override bool Test (Object obj, IFilter filter)
            {
                foreach (AbstractExpression exPr in m_list)
                {
                    if (exPr.Test (obj,filter))
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// And对应的Expression
        /// </summary>
        class AndExpression:CompositeExpression
        {
            public AndExpression(XmlNode node) : base(node)
            {
                
            }

            /// <summary>
            /// Stops at the first false child; with no children the result is true. Example:
            /// and(filter A, not(filter B)) is true only when A passes and B fails.
            /// </summary>
            public override bool Test (Object obj,IFilter filter)
            {
                foreach (AbstractExpression exPr in m_list)
                {
                    if (!exPr.Test (obj,filter))
                        return false;
                }
                return true;
            }
            
        }

        class FilterStateExpression:AbstractExpression
        {
            private CFilter m_filter;

            public FilterStateExpression(XmlNode node)
            {
                m_filter=new CFilter (node);
            }

            public override bool Test(Object obj,IFilter filter)
            {
                // The IFilter passed to Test is used directly, so a leaf needs a non-null filter.
                return filter.testAttribute (obj,m_filter.Name,m_filter.Value);
            }
        }
        private SingleExpression root;

        public FilterExpression(XmlNode node)
        {
            this.root=new SingleExpression(node); 
        }

        public bool Test(Object obj,IFilter filter)
        {
            return this.root.Test(obj,filter); 
        }

        /// <summary>
        /// Names are lowercased before matching, so And and AND are accepted; any other name throws
        /// NotSupportedException.
        /// </summary>
        internal static AbstractExpression createExpression(XmlNode element)
        {
            string name = element.Name.ToLower();
            if (name.Equals("or")) 
                return new OrExpression(element); 
            else if (name.Equals("and")) 
                return new AndExpression (element); 
            else if (name.Equals("not")) 
                return new NotExpression(element); 
            else if (name.Equals("filter")) 
                return new FilterStateExpression(element); 
            else throw new System.NotSupportedException("not supported tag"); 
        }
    }
}
