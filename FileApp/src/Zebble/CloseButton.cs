/*
 * Image button showing a white close icon at size 34 with padding 8; touching it invokes the
 * action passed to the constructor, if any.
 */
using System;
using System.Threading.Tasks;

namespace Zebble
{
    public class CloseButton : ImageView
    {
        Func<Task> Action;

        public CloseButton(Func<Task> action = null)
        {
            this.Padding(8)
                .Background(path: "Images/Icons/Nav/close-white.png", alignment: Alignment.Center)
                .Size(34);

            Touched.Handle(OnTouched);
            Action = action;
        }

        Task OnTouched() => Action?.Invoke();
    }
}
