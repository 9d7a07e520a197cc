/*
 * A cue entry that holds an in timecode, an out timecode and the cue's text as plain strings. The
 * constructor sets all three, and the In, Out and Text properties can read or replace each one.
 */
using System.ComponentModel;

namespace Streamer
{
    class CueItem : INotifyPropertyChanged
    {
        string inTc;
        string outTc;
        string cueText;

        public CueItem(string inTc, string outTc, string cueText)
        {
            this.inTc = inTc;
            this.outTc = outTc;
            this.cueText = cueText;
        }

        /// <summary>
        /// Raises PropertyChanged with the given property name. The null check means nothing
        /// happens when no handler is attached.
        /// </summary>
        protected void OnPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        public string In
        {
            get { return this.inTc; }
            set { this.inTc = value; }
        }

        public string Out
        {
            get { return this.outTc; }
            set { this.outTc = value; }
        }

        public string Text
        {
            get { return cueText; }
            set { cueText = value; }
        }
    }
}
