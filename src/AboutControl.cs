using FirstFloor.ModernUI.Windows.Controls;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.YouTube.v3;
using Google.Apis.YouTube.v3.Data;
using Newtonsoft.Json;
using NReco.VideoConverter;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Navigation;
using System.Windows.Documents;
using FirstFloor.ModernUI.Windows;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.ComponentModel;
using FirstFloor.ModernUI.Windows.Converters;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
using System.Windows.Resources;

namespace App
{
    public sealed class AboutControl : System.Windows.Controls.UserControl, IComponentConnector
    {
        internal AboutControl RootControl;

        private bool contentLoaded;

        public AboutControl()
        {
            AboutControlInitializer.Call(this);
        }

        private void UpdateLink_Click(object sender, RoutedEventArgs e)
        {
            Utils.CheckForAppUpdateInBackground();

            HandledSetter.Invoke(e, ResourceData.ReadInt32(476) != 0);
        }

        private void WebLink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            ProcessStarter.Call(StartInfoFactory.Call(AbsoluteUriGetter.Invoke(RequestUriGetter.Invoke(e))));
            HandledSetter.Invoke(e, ResourceData.ReadInt32(480) != 0);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (contentLoaded)
            {
                return;
            }
            contentLoaded = ResourceData.ReadInt32(484) != 0;
            Uri resourceLocater = UriFactory.Call(StringResources.ReadString(4974), (UriKind)ResourceData.ReadInt32(488));
            ComponentLoader.Call(this, resourceLocater);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId - ResourceData.ReadInt32(492))
            {
                case 0x00:
                    RootControl = (AboutControl)target;
                    return;
                case 1:
                    RequestNavigateAdder.Invoke((Hyperlink)target, new RequestNavigateEventHandler(WebLink_RequestNavigate));
                    return;
                case 2:
                    ClickAdder.Invoke((Hyperlink)target, new RoutedEventHandler(UpdateLink_Click));
                    return;
                default:
                    contentLoaded = ResourceData.ReadInt32(496) != 0;
                    return;
            }
        }
    }
}
