/*
 * Holds what is known about one scanner and notifies listeners when any of it changes: display
 * name, colour depths, firmware, maximum length and width, a paper-size detection flag and the
 * serial number. Each setter stores the new value and raises PropertyChanged, using the matching
 * name constant, only when the value differs from the stored one. Merge copies a whole other
 * instance through those setters, so listeners get one event per value that actually changed.
 * IsReference keeps object identity during serialization, so one instance referenced twice is
 * written once.
 */
using De.Lantavo.Common;
using De.Lantavo.Common.Model;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace De.Lantavo.Scanner
{
    [DataContract(IsReference = true)]
    public class LantavoScannerInformation : INotifyPropertyChanged
    {
        /// <summary>
        /// Each constant is the exact name of its property and is what the setter puts in the
        /// event; renaming a property without its constant would send events under the old name.
        /// </summary>
        public const string DisplayNamePropertyName = "DisplayName";
        private string _displayName = null;

        [DataMember]
        public string DisplayName
        {
            get
            {
                return this._displayName;
            }
            set
            {
                // String != compares by value, so assigning an equal string raises no event, and
                // null replacing null raises nothing either.
                if (value != this._displayName)
                {
                    this._displayName = value;
                    OnPropertyChanged(DisplayNamePropertyName);
                }
            }
        }
        public const string ColorDepthsPropertyName = "ColorDepths";
        private LantavoScannerColorDepth _colorDepths;

        [DataMember]
        public LantavoScannerColorDepth ColorDepths
        {
            get
            {
                return this._colorDepths;
            }
            set
            {
                if (value != this._colorDepths)
                {
                    this._colorDepths = value;
                    OnPropertyChanged(ColorDepthsPropertyName);
                }
            }
        }
        public const string FirmwareVersionPropertyName = "FirmwareVersion";
        private string _firmwareVersion = null;

        [DataMember]
        public string FirmwareVersion
        {
            get
            {
                return this._firmwareVersion;
            }
            set
            {
                if (value != this._firmwareVersion)
                {
                    this._firmwareVersion = value;
                    OnPropertyChanged(FirmwareVersionPropertyName);
                }
            }
        }
        public const string MaximumLengthPropertyName = "MaximumLength";
        private double _maximumLength = 0.0;

        [DataMember]
        public double MaximumLength
        {
            get
            {
                return this._maximumLength;
            }
            set
            {
                // NaN differs from itself under !=, so assigning NaN raises an event every time,
                // even when NaN is already stored; the same holds for MaximumWidth.
                if (value != this._maximumLength)
                {
                    this._maximumLength = value;
                    OnPropertyChanged(MaximumLengthPropertyName);
                }
            }
        }
        public const string MaximumWidthPropertyName = "MaximumWidth";
        private double _maximumWidth = 0.0;

        [DataMember]
        public double MaximumWidth
        {
            get
            {
                return this._maximumWidth;
            }
            set
            {
                if (value != this._maximumWidth)
                {
                    this._maximumWidth = value;
                    OnPropertyChanged(MaximumWidthPropertyName);
                }
            }
        }
        public const string IsAdvancedPaperSizeDetectionSystemPropertyName = "IsAdvancedPaperSizeDetectionSystem";
        private bool _isAdvancedPaperSizeDetectionSystem = false;

        [DataMember]
        public bool IsAdvancedPaperSizeDetectionSystem
        {
            get
            {
                return this._isAdvancedPaperSizeDetectionSystem;
            }
            set
            {
                if (value != this._isAdvancedPaperSizeDetectionSystem)
                {
                    this._isAdvancedPaperSizeDetectionSystem = value;
                    OnPropertyChanged(IsAdvancedPaperSizeDetectionSystemPropertyName);
                }
            }
        }
        public const string SerialNumberPropertyName = "SerialNumber";
        private string _serialNumber = null;

        [DataMember]
        public string SerialNumber
        {
            get
            {
                return this._serialNumber;
            }
            set
            {
                if (value != this._serialNumber)
                {
                    this._serialNumber = value;
                    OnPropertyChanged(SerialNumberPropertyName);
                }
            }
        }

        /// <summary>
        /// A null other throws ArgumentNullException. The seven values are copied in declaration
        /// order, each through its setter, so an identical other raises no events and a partly
        /// different one raises events only for the differing values, in that order.
        /// </summary>
        public void Merge(LantavoScannerInformation other)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }

            this.DisplayName = other.DisplayName;
            this.ColorDepths = other.ColorDepths;
            this.FirmwareVersion = other.FirmwareVersion;
            this.MaximumLength = other.MaximumLength;
            this.MaximumWidth = other.MaximumWidth;
            this.IsAdvancedPaperSizeDetectionSystem = other.IsAdvancedPaperSizeDetectionSystem;
            this.SerialNumber = other.SerialNumber;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected so derived classes can raise events too; the string overload wraps the name in
        /// event arguments and ends here, passing this instance as the sender to
        /// LantavoNewToolsPortable.Raise.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            LantavoNewToolsPortable.Raise(this.PropertyChanged, this, e);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            this.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
