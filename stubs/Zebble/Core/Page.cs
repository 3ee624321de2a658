// Stand-in for Zebble's Page and PopUp: the screens that Nav shows.
namespace Zebble
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public partial class Page : Canvas
    {
        public Page() { }
        public string Title { get; set; }
        public Dictionary<string, object> NavParams { get; set; } = new();
        public PageTransition Transition { get; set; }

        /// <summary>Raised when the user comes back to this page (as Back does).</summary>
        public readonly Olive.AsyncEvent OnRevisiting = new();

        /// <summary>Raised when the user leaves this page for another one.</summary>
        public readonly Olive.AsyncEvent OnExiting = new();
    }

    /// <summary>A page shown over the current page (the host page); it holds the pop-up page given to Nav.ShowPopUp.</summary>
    public partial class PopUp : Page
    {
        internal TaskCompletionSource<object> Result = new(TaskCreationOptions.RunContinuationsAsynchronously);

        public PopUp() { }
        public Page HostPage { get; internal set; }
        internal Page View { get; set; }
        public View GetView() => View;
    }

    public partial class PopUp<TView> : PopUp where TView : Page
    {
        public PopUp(TView view) => View = view;
        public new TView GetView() => (TView)View;
    }
}
