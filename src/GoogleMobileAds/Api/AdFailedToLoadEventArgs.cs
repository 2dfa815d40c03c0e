/*
 * EventArgs subclass carrying one settable string Message for event handlers.
 */
using System;
using System.Runtime.CompilerServices;

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }
}
