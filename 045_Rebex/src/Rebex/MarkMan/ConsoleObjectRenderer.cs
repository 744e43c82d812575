/*
 * Base class for the block renderers. It keeps the ConsoleRenderer passed at construction, rejects
 * null, and exposes it as Renderer so subclasses write through that instance.
 */
using System;
using Markdig.Renderers;
using Markdig.Syntax;

namespace Rebex.MarkMan
{
    public abstract class ConsoleObjectRenderer<T> : MarkdownObjectRenderer<ConsoleRenderer, T>
        where T : MarkdownObject
    {
        private readonly ConsoleRenderer renderer;

        protected ConsoleObjectRenderer(ConsoleRenderer renderer)
        {
            if (renderer == null)
            {
                throw new ArgumentNullException("renderer");
            }

            this.renderer = renderer;
        }

        protected ConsoleRenderer Renderer => renderer;
    }
}
