/*
 * Declares the contract for an analytics client. It is initialized with an application name, a
 * version and two registry roots, brackets work in sessions, and records hits for screens, events,
 * exceptions and timings. Settable properties and indexed custom dimensions carry context
 * alongside those hits.
 */
using Microsoft.Win32;
using System;

namespace Obrotro.Console.Common.Services
{
    public interface IAnalyticsService
    {
        /// <summary>
        /// The bool result lets callers react to how initialization went.
        /// </summary>
        bool Initialize(string applicationName, string version, RegistryKey localMachineRoot, RegistryKey currentUserRoot);

        void StartSession();

        void EndSession();

        void ScreenView(object sender);

        void EventHit(string category, string action);

        void EventHit(string category, string action, long value);

        void EventHit(string category, string action, string label, long value);

        void ExceptionHit(Exception ex);

        void TimingHit(string category, string variable, long value);

        void TimingHit(string category, string variable, string label, long value);

        string ScreenResolution { get; set; }

        string WindowSize { get; set; }

        string UserLanguage { get; set; }

        void SetCustomDimension(short index, string value);

        void ClearCustomDimension(short index);

    }
}
