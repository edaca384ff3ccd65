/*
 * Node of the question tree: Label is a question or a guess, left follows a yes answer and right a
 * no.
 */
using __RedirectIOMode;
using PABCSystem;
using PABCExtensions;
using System.Numerics;
using PABCSystem_implementation______;

namespace Animals2
{
    public class TNode
    {
        internal string Label;
        internal TNode left;
        internal TNode right;
        public void EnsureLabel()
        {
            if (string.IsNullOrEmpty(Label))
                Label = "";
        }

        internal TNode(string name, TNode left = null, TNode right = null)
        {
            // EnsureLabel runs before the name is set, so the final Label is the name argument.
            EnsureLabel();
            Label = name;
            this.left = left;
            this.right = right;
        }

        protected internal TNode()
        {
            EnsureLabel();
        }
    }
}
