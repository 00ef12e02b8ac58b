// Host stand-in (Visual Studio is not rebuilt): the IDE's command bars, kept in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;

namespace Host
{
    public sealed class Bars : CommandBars
    {
        readonly List<Bar> bars = new List<Bar> { new Bar("Menu Bar"), new Bar("Tools") };

        public CommandBar this[object Index]
        {
            get { return bars.FirstOrDefault(b => b.Name == (string)Index) ?? throw new ArgumentException("No command bar named '" + Index + "'"); }
        }

        public CommandBar Add(object Name, object Position, object MenuBar, object Temporary)
        {
            Bar bar = new Bar((string)Name);
            bars.Add(bar);
            return bar;
        }
    }

    public sealed class Bar : CommandBar, CommandBarControls
    {
        public readonly string Name;
        readonly List<Button> controls = new List<Button>();

        public Bar(string name) { Name = name; }

        public CommandBarControls Controls { get { return this; } }

        public CommandBarControl FindControl(object Type, object Id, object Tag, object Visible, object Recursive)
        {
            // Only Tag is matched here, and a null Tag gives the first control; Type, Id, Visible
            // and Recursive are ignored, unlike Office's FindControl, which also searches by Type
            // and Id.
            return controls.FirstOrDefault(c => Tag == null || c.Tag == (string)Tag);
        }

        /// <summary>
        /// Every control added is a button, whatever Type asks for, where Office's Add would
        /// create, for example, a popup.
        /// </summary>
        public CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary)
        {
            Button button = new Button(controls);
            controls.Add(button);
            return button;
        }

        /// <summary>A snapshot, so that a control can delete itself during foreach.</summary>
        public IEnumerator GetEnumerator() { return controls.ToList().GetEnumerator(); }
    }

    public sealed class Button : CommandBarButton
    {
        readonly List<Button> owner;
        public Image Face;

        public Button(List<Button> owner) { this.owner = owner; }

        public string Caption { get; set; }
        public string Tag { get; set; }
        public string TooltipText { get; set; }
        public string OnAction { get; set; }
        public bool Visible { get; set; }
        public MsoButtonStyle Style { get; set; }
        public void Delete(object Temporary) { owner.Remove(this); }
        public void PasteFace() { Face = Clipboard.GetImage(); }
    }
}
