// Stand-in for Unity Ads (UnityEngine.Advertisements): Show plays the ad at once; a shown ad
// reports Finished to the options' resultCallback. Shown placements are recorded.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        static readonly List<string> shown = new List<string>();
        static Advertisement() { Host.OnReset += shown.Clear; }

        /// <summary>The placements shown so far (host-side record).</summary>
        public static IList<string> Shown { get { return shown.AsReadOnly(); } }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            shown.Add(placementId);
            if (showOptions != null && showOptions.resultCallback != null) showOptions.resultCallback(ShowResult.Finished);
        }
    }
}
