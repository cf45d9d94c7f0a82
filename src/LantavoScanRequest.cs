/*
 * Describes one scan job as a serializable data contract: target size and margins in millimetres,
 * automatic sizing, colour mode, resolution and scaling, image clean-up switches, preview options,
 * output format and speed. The default constructor gives every member a baseline value. The second
 * constructor runs the default one first, then overwrites the values from a LantavoScanSetting and
 * from its own arguments. Trace writes each member as a row between a header and a footer, and
 * nests the scanner-specific setting in monochrome mode.
 */
using De.Lantavo.Common;
using De.Lantavo.Common.Model;
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace De.Lantavo.Scanner
{
    /// <summary>
    /// KnownType lets the serializer accept a LantavoScannerSetting in ScannerSpecific, whose
    /// declared type is its base LantavoScannerSpecificSetting.
    /// </summary>
    [DataContract]
    [KnownType(typeof(LantavoScannerSetting))]
    public class LantavoScanRequest
    {
        /// <summary>
        /// The setter is private, so code outside this class can never replace the instance; the
        /// second constructor fills it in place through UpdateFrom.
        /// </summary>
        [DataMember]
        public LantavoMillimeterSize ScanSize
        {
            get;
            private set;
        }

        /// <summary>
        /// Set by the second constructor to true for every cut mode except Attended.
        /// </summary>
        [DataMember]
        public bool EnsureScanLength
        {
            get;
            set;
        }

        [DataMember]
        public bool AutomaticHeight
        {
            get;
            set;
        }

        [DataMember]
        public bool AutomaticWidth
        {
            get;
            set;
        }

        [DataMember]
        public LantavoColorMode ColorMode
        {
            get;
            set;
        }

        [DataMember]
        public double OutputResolution
        {
            get;
            set;
        }

        [DataMember]
        public double ScalingFactor
        {
            get;
            set;
        }

        [DataMember]
        public bool DoDeskew
        {
            get;
            set;
        }

        [DataMember]
        public LantavoMirroring Mirroring
        {
            get;
            set;
        }

        [DataMember]
        public bool DoInvert
        {
            get;
            set;
        }

        [DataMember]
        public bool DoDespeckle
        {
            get;
            set;
        }

        /// <summary>
        /// Private setter like ScanSize; the second constructor fills the instance created by the
        /// default constructor through UpdateFrom.
        /// </summary>
        [DataMember]
        public LantavoMillimeterBorder Margins
        {
            get;
            private set;
        }

        [DataMember]
        public string TopLabel
        {
            get;
            set;
        }

        [DataMember]
        public bool IsPreviewScan
        {
            get;
            set;
        }

        [DataMember]
        public uint PreviewPixelWidth
        {
            get;
            set;
        }

        /// <summary>
        /// Filled only by the second constructor and only in monochrome mode, otherwise null; Trace
        /// prints it only in that mode.
        /// </summary>
        [DataMember]
        public LantavoScannerSpecificSetting ScannerSpecific
        {
            get;
            set;
        }

        [DataMember]
        public LantavoDocumentFormatType DocumentFormatType
        {
            get;
            set;
        }

        [DataMember]
        public LantavoScanSpeed ScanSpeed
        {
            get;
            set;
        }

        /// <summary>
        /// Baseline: automatic height and width on, colour at 72 with scaling 1, every clean-up
        /// switch off, no label, no preview, JPEG and fast speed. ScannerSpecific is left null.
        /// ScanSize and Margins get fresh instances, which the second constructor needs before it
        /// calls UpdateFrom.
        /// </summary>
        public LantavoScanRequest()
        {
            this.ScanSize = new LantavoMillimeterSize();
            this.AutomaticHeight = true;
            this.AutomaticWidth = true;
            this.EnsureScanLength = false;
            this.ColorMode = LantavoColorMode.Color;
            this.OutputResolution = 72;
            this.ScalingFactor = 1;
            this.DoDeskew = false;
            this.Mirroring = LantavoMirroring.None;
            this.DoInvert = false;
            this.DoDespeckle = false;
            this.Margins = new LantavoMillimeterBorder();
            this.TopLabel = null;
            this.IsPreviewScan = false;
            this.PreviewPixelWidth = 0;
            this.DocumentFormatType = LantavoDocumentFormatType.Jpeg;
            this.ScanSpeed = LantavoScanSpeed.Fast;
        }

        /// <summary>
        /// Chaining to the default constructor makes ScanSize and Margins exist before UpdateFrom
        /// runs; without it those calls would hit null. A null scanSetting throws
        /// ArgumentNullException naming it. The preview flag, preview width, format and speed come
        /// from the arguments, not from scanSetting.
        /// </summary>
        public LantavoScanRequest( LantavoScanSetting scanSetting, bool isPreviewScan, uint previewPixelWidth, LantavoDocumentFormatType documentFormatType, LantavoScanSpeed scanSpeed ) : this( )
        {
            if( scanSetting == null )
            {
                throw new ArgumentNullException( LantavoNewToolsPortable.GetMemberName( ( ) => scanSetting ) );
            }

            this.ScanSize.UpdateFrom( scanSetting.ScanSize );
            this.AutomaticHeight = scanSetting.AutomaticHeight;
            this.AutomaticWidth = scanSetting.AutomaticWidth;
            // Example: an Attended cut mode gives false; any other mode gives true.
            this.EnsureScanLength = scanSetting.ScanMode != LantavoCutMode.Attended;
            this.ColorMode = scanSetting.ColorMode;
            this.OutputResolution = scanSetting.OutputResolution;
            this.ScalingFactor = scanSetting.ScalingFactor;
            this.DoDeskew = scanSetting.DoDeskew;
            this.Mirroring = scanSetting.Mirroring;
            this.DoInvert = scanSetting.DoInvert;
            this.DoDespeckle = scanSetting.DoDespeckle;
            this.Margins.UpdateFrom( scanSetting.Margins );
            this.TopLabel = scanSetting.TopLabel;
            this.IsPreviewScan = isPreviewScan;
            this.PreviewPixelWidth = previewPixelWidth;

            // For any other colour mode, ScannerSpecific keeps the null left by the default
            // constructor.
            if( this.ColorMode == LantavoColorMode.Monochrome )
            {
                this.ScannerSpecific = scanSetting.ScannerSettingMonochrome;
            }

            this.DocumentFormatType = documentFormatType;
            this.ScanSpeed = scanSpeed;
        }

        /// <summary>
        /// Each row is rowStartWith followed by name = value, with GetMemberName turning each
        /// lambda into the member's name. nestedRowStartWith is added only for the nested
        /// ScannerSpecific block.
        /// </summary>
        public void Trace( string rowStartWith, string nestedRowStartWith )
        {
            // GetType gives the runtime type, so a derived request shows its own name. For
            // LantavoScanRequest the header is 4 + 37 + 4 = 45 characters.
            string header = string.Format( CultureInfo.InvariantCulture, "*** {0} ***", this.GetType().ToString() );

            LantavoTracer.TraceInfo( rowStartWith + header );

            string rowFormat = rowStartWith + "{0} = {1}";

            LantavoTracer.TraceInfo( rowFormat, LantavoNewToolsPortable.GetMemberName( ( ) => this.ScanSize ), this.ScanSize );
            LantavoTracer.TraceInfo( rowFormat, LantavoNewToolsPortable.GetMemberName( ( ) => this.EnsureScanLength ), this.EnsureScanLength );
            LantavoTracer.TraceInfo( rowFormat, LantavoNewToolsPortable.GetMemberName( ( ) => this.AutomaticHeight ), this.AutomaticHeight );
            LantavoTracer.TraceInfo( rowFormat, LantavoNewToolsPortable.GetMemberName( ( ) => this.AutomaticWidth ), this.AutomaticWidth );
            LantavoTracer.TraceInfo( rowFormat, LantavoNewToolsPortable.GetMemberName( ( ) => this.ColorMode ), this.ColorMode );
            LantavoTracer.TraceInfo( rowFormat, LantavoNewToolsPortable.GetMemberName( ( ) => this.OutputResolution ), this.OutputResolution );
            LantavoTracer.TraceInfo( rowFormat, LantavoNewToolsPortable.GetMemberName( ( ) => this.ScalingFactor ), this.ScalingFactor );
            LantavoTracer.TraceInfo( rowFormat, LantavoNewToolsPortable.GetMemberName( ( ) => this.DoDeskew ), this.DoDeskew );
            LantavoTracer.TraceInfo( rowFormat, LantavoNewToolsPortable.GetMemberName( ( ) => this.Mirroring ), this.Mirroring );
            LantavoTracer.TraceInfo( rowFormat, LantavoNewToolsPortable.GetMemberName( ( ) => this.DoInvert ), this.DoInvert );
            LantavoTracer.TraceInfo( rowFormat, LantavoNewToolsPortable.GetMemberName( ( ) => this.DoDespeckle ), this.DoDespeckle );
            LantavoTracer.TraceInfo( rowFormat, LantavoNewToolsPortable.GetMemberName( ( ) => this.Margins ), this.Margins );
            LantavoTracer.TraceInfo( rowFormat, LantavoNewToolsPortable.GetMemberName( ( ) => this.TopLabel ), this.TopLabel );
            LantavoTracer.TraceInfo( rowFormat, LantavoNewToolsPortable.GetMemberName( ( ) => this.IsPreviewScan ), this.IsPreviewScan );
            LantavoTracer.TraceInfo( rowFormat, LantavoNewToolsPortable.GetMemberName( ( ) => this.PreviewPixelWidth ), this.PreviewPixelWidth );

            // Both checks are needed: ScannerSpecific is null outside monochrome, and it is also
            // null when ScannerSettingMonochrome was null. Trace is overridable, so a
            // LantavoScannerSetting instance prints through its own override.
            if( this.ColorMode == LantavoColorMode.Monochrome && this.ScannerSpecific != null )
            {
                this.ScannerSpecific.Trace( rowStartWith + nestedRowStartWith );
            }

            // When the nested block is printed, it sits between the PreviewPixelWidth row and
            // these last two rows.
            LantavoTracer.TraceInfo( rowFormat, LantavoNewToolsPortable.GetMemberName( ( ) => this.DocumentFormatType ), this.DocumentFormatType );
            LantavoTracer.TraceInfo( rowFormat, LantavoNewToolsPortable.GetMemberName( ( ) => this.ScanSpeed ), this.ScanSpeed );

            // The footer has as many asterisks as the header has characters (45 for the example
            // above), not counting rowStartWith.
            LantavoTracer.TraceInfo( rowStartWith + new string( '*', header.Length ) );
        }
    }
}
