/*
 * Shows the not-activated title and message with a settings label, handing the given navigation
 * action to BasicMessagePage.
 */
using System;
using JalbeVio.Wrapper.Resources;

namespace JalbeVio.Wrapper.Pages
{
    public class NotActivatedPage : BasicMessagePage
    {
        public NotActivatedPage(Action navigationAction) : base(MobileResources.title_notActivated, MobileResources.msg_notActivated, MobileResources.label_settings, navigationAction)
        {
        }
    }
}
