/*
 * Holds a popup menu's screen position, its item list and an open flag. Open replaces the items,
 * dropping null entries, before it sets the flag, so a bound view has the new items when it opens.
 * Tapping an item closes the shared menu first and then runs that item's callback, returning its
 * task.
 */
namespace VM.Components;

using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Mvvm;
using System;

public class ContextMenu : ViewModel
{
    public readonly Bindable<Zebble.Point> Position = new();
    public readonly CollectionViewModel<Item> Items = new();
    public readonly Bindable<bool> IsOpen = new();

    public void Open(Zebble.Point position, params ItemDto[] items)
    {
        Position.Set(position);
        Items.Replace(items.ExceptNull());

        IsOpen.Set(true);
    }

    public void Close() => IsOpen.Set(false);

    public class Item : ViewModel<ItemDto>
    {
        static ContextMenu Parent => The<ContextMenu>();

        public Bindable<string> IconName => Source.Get(x => x.IconName);
        public Bindable<string> Text => Source.Get(x => x.Text);
        /// <summary>
        /// Falls back to false when no source item is set.
        /// </summary>
        public Bindable<bool> Split => Source.Get(x => x?.Split ?? false);

        public Task Tap()
        {
            Parent.Close();
            return Source.Value.Tapped();
        }
    }

    public class ItemDto
    {
        public readonly string Text;
        public readonly string IconName;
        public readonly Func<Task> Tapped;
        public readonly bool Split;

        public ItemDto(string text, string iconName, Func<Task> tapped, bool split = false)
        {
            Text = text;
            IconName = iconName;
            Tapped = tapped;
            Split = split;
        }
    }
}
