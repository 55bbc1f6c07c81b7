using System;
using System.ComponentModel;

namespace TalteNor.Helpers
{
    public class ScreenSize : INotifyPropertyChanged
    {
        int _halfWidth;
        int _halfHeight;
        int _thirdWidth;
        int _thirdHeight;

        int _width;
        int _height;
        /// <summary>
        /// Recomputes HalfWidth and ThirdWidth from Width by integer division, which truncates
        /// toward zero; e.g. Width 1025 gives 512 and 341, and Width -5 gives -2 and -1. Failures
        /// are passed to DorverenDebug rather than thrown.
        /// </summary>
        void UpdateWidths()
        {
            try
            {
                var width = this.Width;
                var halfWidth = width / 2;
                var thirdWidth = width / 3;
                HalfWidth = (int)halfWidth;
                ThirdWidth = (int)thirdWidth;
            }
            catch (Exception ex)
            {
                DorverenHelper.DorverenDebug(string.Format("UpdateWidths: {0}", ex.Message), true);
            }
        }

        /// <summary>
        /// Same derivation as UpdateWidths, applied to Height to produce HalfHeight and
        /// ThirdHeight.
        /// </summary>
        void UpdateHeights()
        {
            try
            {
                var height = this.Height;
                var halfHeight = height / 2;
                var thirdHeight = height / 3;
                HalfHeight = (int)halfHeight;
                ThirdHeight = (int)thirdHeight;
            }
            catch (Exception ex)
            {
                DorverenHelper.DorverenDebug(string.Format("UpdateWidths: {0}", ex.Message), true);
            }
        }

        /// <summary>
        /// These setters store the value without raising PropertyChanged, and the next Width or
        /// Height assignment overwrites them.
        /// </summary>
        public int HalfWidth { get => _halfWidth; set => _halfWidth = value; }
        public int HalfHeight { get => _halfHeight; set => _halfHeight = value; }
        public int ThirdWidth { get => _thirdWidth; set => _thirdWidth = value; }
        public int ThirdHeight { get => _thirdHeight; set => _thirdHeight = value; }

        public int Width
        {
            get => _width;
            set
            {
                _width = value;
                // Derived values are recomputed before any notification, so a handler reading
                // HalfWidth or ThirdWidth already sees values that match the new Width. All three
                // notifications fire even when the assigned value is unchanged.
                UpdateWidths();
                OnPropertyChanged("Width");
                OnPropertyChanged("HalfWidth");
                OnPropertyChanged("ThirdWidth");
            }
        }


        public int Height
        {
            get => _height;
            set
            {
                _height = value;
                UpdateHeights();
                OnPropertyChanged("Height");
                OnPropertyChanged("HalfHeight");
                OnPropertyChanged("ThirdHeight");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        void OnPropertyChanged(string info)
        {
            // The null-conditional call makes raising the event with no subscribers a no-op.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }
    }
}
