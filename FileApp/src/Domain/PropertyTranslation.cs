/*
 * Keeps one string property of a view translated. The untranslated value is cached in the view's
 * Data under "origin-" plus the property name, and its translation is written back by reflection.
 * Translation reruns when the view's change event fires and when UITranslations raises
 * ReadyOrChanged. A "translating" Data entry marks these writes, so the change event they raise
 * does not overwrite the cached origin with translated text. The view and the event are held by
 * weak references.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using Olive;
using Zebble;

namespace Domain
{
    class PropertyTranslation<TView> where TView : View
    {
        MemberInfo prop;
        Func<TView, string> valueAccessor;
        WeakReference<TView> viewRef;
        string translatingKey;
        string originKey;
        WeakReference<AsyncEvent> Event;
        TView view => viewRef.GetTargetOrDefault();

        public PropertyTranslation(TView view, Expression<Func<TView, string>> expr, Func<TView, AsyncEvent> changeEvent)
        {
            Event = changeEvent(view).GetWeakReference();
            viewRef = view.GetWeakReference();
            // The expression must be a plain member access, e.g. v => v.Text gives prop Text and
            // originKey "origin-Text".
            prop = (expr.Body as MemberExpression).Member;
            valueAccessor = expr.Compile();
            translatingKey = "translating";
            originKey = "origin-" + prop.Name;
        }

        public void Apply()
        {
            // An empty starting value is neither cached nor translated, but the change handler is
            // still attached.
            if (valueAccessor(view).HasValue())
            {
                CacheOrigin();
                Translate();
            }

            Event.GetTargetOrDefault()?.Handle(RefreshTranslation);
        }
        void CacheOrigin()
        {
            var value = valueAccessor(view);
            // TryAdd fails when the key already exists, so the newer value overwrites it.
            if (view?.Data.TryAdd(originKey, value) == false)
                view.Data[originKey] = value;
        }

        void RefreshTranslation()
        {
            // A flag already present means the change came from SetValue or from a refresh in
            // progress, so it is ignored.
            if (view?.Data.TryAdd(translatingKey, true) == false)
                return;

            CacheOrigin();
            Translate();
            view?.Data.Remove(translatingKey);
        }

        private string RetrieveOrigin() => (((View)view)?.Data.GetValueOrDefault(originKey) as string) ?? "";

        void Translate()
        {
            if (UITranslations.CanTranslate()) DoTranslate();
            else SetValue(RetrieveOrigin());

            // Keeps a single subscription across Translate calls; DoTranslate unsubscribes once
            // the view is gone or disposing.
            UITranslations.ReadyOrChanged -= DoTranslate;
            UITranslations.ReadyOrChanged += DoTranslate;
        }

        void DoTranslate()
        {
            // A view that has been collected counts as disposing and ends the subscription.
            if (((View)view)?.IsDisposing ?? true)
            {
                UITranslations.ReadyOrChanged -= DoTranslate;
                return;
            }

            SetValue(UITranslations.Translate(RetrieveOrigin() ?? valueAccessor(view)));
        }

        void SetValue(string value)
        {
            if (view is null) return;
            // The flag brackets the write so the change event it raises is ignored by
            // RefreshTranslation.
            view.Data.TryAdd(translatingKey, true);
            prop.SetValue(view, value);
            view.Data.Remove(translatingKey);
        }
    }
}
