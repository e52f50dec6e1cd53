/*
 * Defines the serializable plate-run settings the service receives and copies them into the
 * matching Instrument objects, reads a plate RFID tag the other way, and sends messages from the
 * Instrument layer into NLog. The settings types form a tree: PlateInfo holds one DgInfo, one
 * TcInfo and one DrInfo; DgInfo holds chips and DrInfo holds wells. Calling PlateInfo.CopyTo walks
 * that tree, and each level fills the object it is given. Null is replaced by empty arrays, empty
 * strings or new objects, so the copy code never has to check its own members. A null copy target
 * is logged through the service's static composite logger, if it exists, and then skipped without
 * throwing. PlateRfidTag is filled once, from its constructor, and turns each native byte vector
 * into a managed array.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

using NLog;
using Instrument;

namespace ZENLERA.InstrumentControl.Service
{
   /// <summary>
   /// Settings for the Dg part of a plate run; CopyTo writes them into the existing
   /// Instrument.DgInfo that the caller passes in.
   /// </summary>
   [DataContract]
   public class DgInfo
   {
      [DataMember]
      public UInt16 HeatStakeTemp
      {
         get;
         set;
      }

      [DataMember]
      public UInt16 HeatStakeTime
      {
         get;
         set;
      }

      [DataMember]
      public UInt16 RunTimeRequired
      {
         get;
         set;
      }

      [DataMember]
      public UInt16 HeatStakePressure
      {
         get;
         set;
      }

      [DataMember]
      public Single DrivePressureM
      {
         get;
         set;
      }

      [DataMember]
      public Single DrivePressureB
      {
         get;
         set;
      }

      /// <summary>
      /// Null here means the field was never set; the Chips getter replaces it with an empty array
      /// the first time it is read.
      /// </summary>
      private ChipInfo[] m_Chips;

      [DataMember]
      public ChipInfo[] Chips
      {
         get
         {
            // DataContractSerializer does not run constructors, and it skips the setter when a
            // message has no Chips element, so this getter is the only place that guarantees
            // CopyTo gets a non-null array it can take Length of and loop over.
            if( m_Chips == null )
            {
               m_Chips = new ChipInfo[ 0 ];
            }
            return m_Chips;
         }
         set
         {
            // A null value becomes an empty array, so Chips never returns null.
            m_Chips = value ?? new ChipInfo[ 0 ];
         }
      }

      /// <summary>
      /// A null target is only logged, and the method returns with nothing copied, so the caller
      /// gets no exception and no return value telling it that the copy was skipped.
      /// </summary>
      public void CopyTo( Instrument.DgInfo dgInfo )
      {
         if( dgInfo == null )
         {
            // s_CompositeLogger is a static field that may not be set yet, so it is checked before
            // use; other methods in this file use ?. to do the same thing.
            if( ZENLERAInstrumentControlService.s_CompositeLogger != null )
            {
               ZENLERAInstrumentControlService.s_CompositeLogger.LogMessage( "DgInfo.CopyTo:  dgInfo parameter cannot be null" );
            }
            return;
         }
         dgInfo.HeatStakeTemp = this.HeatStakeTemp;
         dgInfo.HeatStakeTime = this.HeatStakeTime;
         dgInfo.RunTimeRequired = this.RunTimeRequired;
         dgInfo.HeatStakePressure = HeatStakePressure;
         dgInfo.DrivePressureM = DrivePressureM;
         dgInfo.DrivePressureB = this.DrivePressureB;
         // NumChips is taken from the array length and narrowed to a byte. Three chips give 3. In
         // the default unchecked context 300 chips would give 44, because 300 − 256 = 44, while
         // the vector built below would still hold all 300.
         dgInfo.NumChips = (byte)Chips.Length;
         // A new vector is built on every call, with one fresh Instrument.ChipInfo per entry, in
         // array order, each filled by that chip's own CopyTo.
         Instrument.VectorChipInfo chips = new Instrument.VectorChipInfo();
         foreach( ChipInfo chip in Chips )
         {
            Instrument.ChipInfo instrumentChipInfo = new Instrument.ChipInfo();
            chip.CopyTo( instrumentChipInfo );
            chips.Add( instrumentChipInfo );
         }
         // The whole vector is assigned at once, which replaces any chips the target already had.
         dgInfo.Chips = chips;
      }
   }

   /// <summary>
   /// Settings for the Tc part of a plate run; the strings are never null, and Status is converted
   /// to the Instrument enum by CopyTo.
   /// </summary>
   [DataContract]
   public class TcInfo
   {
      [DataMember]
      public UInt16 LidForce
      {
         get;
         set;
      }

      [DataMember]
      public UInt16 EstimatedRunTime
      {
         get;
         set;
      }

      /// <summary>
      /// Both the getter and the setter of ThermalProtocol turn null into an empty string. The
      /// getter covers deserialization, which can leave this field null without calling the setter.
      /// </summary>
      private string m_ThermalProtocol;
      [DataMember]
      public string ThermalProtocol
      {
         get
         {
            return m_ThermalProtocol ?? string.Empty;
         }
         set
         {
            m_ThermalProtocol = value ?? string.Empty;
         }
      }

      private string m_ThermalProtocolName;
      [DataMember]
      public string ThermalProtocolName
      {
         get
         {
            return m_ThermalProtocolName ?? string.Empty;
         }
         set
         {
            m_ThermalProtocolName = value ?? string.Empty;
         }
      }

      [DataMember]
      public TcPlateStatus Status
      {
         get;
         set;
      }

      public void CopyTo( Instrument.TcInfo tcInfo )
      {
         if( tcInfo == null )
         {
            if( ZENLERAInstrumentControlService.s_CompositeLogger != null )
            {
               ZENLERAInstrumentControlService.s_CompositeLogger.LogMessage( "TcInfo.CopyTo:  tcInfo parameter cannot be null" );
            }
            return;
         }
         tcInfo.LidForce = this.LidForce;
         tcInfo.EstimatedRunTime = this.EstimatedRunTime;
         tcInfo.ThermalProtocol = ThermalProtocol;
         tcInfo.ThermalProtocolName = ThermalProtocolName;
         // An enum-to-enum cast keeps the numeric value, not the name. If the two TcPlateStatus
         // enums give different numbers to a member, a value of 2 here stays 2 on the Instrument
         // side, whatever that member is called there.
         tcInfo.Status = (Instrument.TcPlateStatus)this.Status;
      }
   }

   /// <summary>
   /// Settings for the Dr part of a plate run: the list of wells that CopyTo writes into
   /// Instrument.DrInfo.
   /// </summary>
   [DataContract]
   public class DrInfo
   {
      private Well[] m_Wells;

      [DataMember]
      public Well[] Wells
      {
         get
         {
            if( m_Wells == null )
            {
               m_Wells = new Well[ 0 ];
            }
            return m_Wells;
         }
         set
         {
            m_Wells = value ?? new Well[ 0 ];
         }
      }

      public void CopyTo( Instrument.DrInfo drInfo )
      {
         if( drInfo == null )
         {
            if( ZENLERAInstrumentControlService.s_CompositeLogger != null )
            {
               ZENLERAInstrumentControlService.s_CompositeLogger.LogMessage( "DrInfo.CopyTo:  drInfo parameter cannot be null" );
            }
            return;
         }
         // As with NumChips, the count is the array length narrowed to a byte, so more than 255
         // wells wrap in the default unchecked context while the vector still gets every well.
         drInfo.NumOfWells = (byte)Wells.Length;
         Instrument.VectorWell wells = new Instrument.VectorWell();
         // Wells go into the new vector in array order, each through its own Well.CopyTo into a
         // fresh Instrument.Well.
         foreach( Well well in Wells )
         {
            Instrument.Well instrumentWell = new Instrument.Well();
            well.CopyTo( instrumentWell );
            wells.Add( instrumentWell );
         }
         drInfo.Wells = wells;
      }
   }

   /// <summary>
   /// Top-level description of one plate run: flags for the three stages, the slot, a wait time,
   /// the plate id and the settings for each stage. CopyTo copies the whole tree.
   /// </summary>
   [DataContract]
   public class PlateInfo
   {
      [DataMember]
      public Boolean DoDg
      {
         get;
         set;
      }

      [DataMember]
      public Boolean DoDr
      {
         get;
         set;
      }

      [DataMember]
      public Boolean DoTc
      {
         get;
         set;
      }

      /// <summary>
      /// The getter and setter turn null into an empty string, so RipFolderPath never returns null.
      /// </summary>
      private string m_RipFolderPath;
      [DataMember]
      public string RipFolderPath
      {
         get
         {
            return m_RipFolderPath ?? string.Empty;
         }
         set
         {
            m_RipFolderPath = value ?? string.Empty;
         }
      }

      [DataMember]
      public Slots SlotNum
      {
         get;
         set;
      }

      [DataMember]
      public Single WaitTimeBeforeSchedulingInSeconds
      {
         get;
         set;
      }

      /// <summary>
      /// Plate id bytes; the getter and setter keep this non-null so that CopyTo can always build a
      /// vector from it, even an empty one.
      /// </summary>
      private byte[] m_PlateUId;

      [DataMember]
      public byte[] PlateUId
      {
         get
         {
            if( m_PlateUId == null )
            {
               m_PlateUId = new byte[ 0 ];
            }
            return m_PlateUId;
         }

         set
         {
            m_PlateUId = value ?? new byte[ 0 ];
         }
      }

      /// <summary>
      /// The three stage-settings properties create a default object on first read or when set to
      /// null. A default DgInfo has zero values and no chips, so CopyTo can call into each one
      /// without checking for null.
      /// </summary>
      private DgInfo m_DgInfo;
      [DataMember]
      public DgInfo DgInfo
      {
         get
         {
            if( m_DgInfo == null )
            {
               m_DgInfo = new DgInfo();
            }
            return m_DgInfo;
         }
         set
         {
            m_DgInfo = value ?? new DgInfo();
         }
      }

      private TcInfo m_TcInfo;
      [DataMember]
      public TcInfo TcInfo
      {
         get
         {
            if( m_TcInfo == null )
            {
               m_TcInfo = new TcInfo();
            }
            return m_TcInfo;
         }
         set
         {
            m_TcInfo = value ?? new TcInfo();
         }
      }

      private DrInfo m_DrInfo;
      [DataMember]
      public DrInfo DrInfo
      {
         get
         {
            if( m_DrInfo == null )
            {
               m_DrInfo = new DrInfo();
            }
            return m_DrInfo;
         }
         set
         {
            m_DrInfo = value ?? new DrInfo();
         }
      }

      /// <summary>
      /// Copies the data of this instance of PlateInfo into an instance of the class Instrument.PlateInfo.
      /// </summary>
      /// <param name="plateInfo">An instance of Instrument.PlateInfo into which data will be copied.</param>
      public void CopyTo( Instrument.PlateInfo plateInfo )
      {
         // A null plateInfo is logged and skipped, just like the nested CopyTo methods.
         if( plateInfo == null )
         {
            if( ZENLERAInstrumentControlService.s_CompositeLogger != null )
            {
               ZENLERAInstrumentControlService.s_CompositeLogger.LogMessage( "PlateInfo.CopyTo:  plateInfo parameter cannot be null" );
            }
            return;
         }
         // The stage settings are copied into the sub-objects the target already holds, not into
         // new ones. If one of them is null, that nested CopyTo logs the problem and returns, and
         // the rest of this method still runs, so the target ends up partly filled.
         DgInfo.CopyTo( plateInfo.DgInfo );
         TcInfo.CopyTo( plateInfo.TcInfo );
         DrInfo.CopyTo( plateInfo.DrInfo );
         plateInfo.DoDg = this.DoDg;
         plateInfo.DoDr = this.DoDr;
         plateInfo.DoTc = this.DoTc;
         plateInfo.RipFolderPath = RipFolderPath;
         // The Slots value is cast numerically between the two enums, in the same way as
         // TcInfo.Status.
         plateInfo.SlotNum = (Instrument.Slots)this.SlotNum;
         // The property on the Instrument side has a different spelling, so this value is matched
         // by hand, not by name.
         plateInfo.WaitTimeBeforeSchdulingInS = this.WaitTimeBeforeSchedulingInSeconds;
         // The explicit IEnumerable<byte> cast makes this call bind to a VectorByte constructor
         // overload that takes a sequence. An empty PlateUId gives an empty vector.
         plateInfo.PlateUId = new Instrument.VectorByte( (IEnumerable<byte>)PlateUId );
      }
   }

   /// <summary>
   /// One well of the Dr stage; CopyTo writes its four values into an Instrument.Well.
   /// </summary>
   [DataContract]
   public class Well
   {
      private string m_WellName;
      [DataMember]
      public string WellName
      {
         get
         {
            return m_WellName ?? string.Empty;
         }
         set
         {
            m_WellName = value ?? string.Empty;
         }
      }

      [DataMember]
      public byte WellIndex
      {
         get;
         set;
      }

      /// <summary>
      /// The initializer runs only when the object is built with new. DataContractSerializer skips
      /// initializers, so a deserialized Well with no ChemistryType element holds the enum's zero
      /// value, which is Undefined only if Undefined has that number.
      /// </summary>
      [DataMember]
      public ChemistryType ChemistryType
      {
         get;
         set;
      } = ChemistryType.Undefined;

      [DataMember]
      public DrWellStatus Status
      {
         get;
         set;
      }

      /// <summary>
      /// ChemistryType and Status are assigned without a cast, so they are the same enum types the
      /// Instrument side uses. Unlike TcInfo and PlateInfo, no numeric conversion happens here.
      /// </summary>
      public void CopyTo( Instrument.Well well )
      {
         if( well == null )
         {
            if( ZENLERAInstrumentControlService.s_CompositeLogger != null )
            {
               ZENLERAInstrumentControlService.s_CompositeLogger.LogMessage( "Well.CopyTo:  well parameter cannot be null" );
            }
            return;
         }
         well.WellName = this.WellName;
         well.WellIndex = this.WellIndex;
         well.ChemistryType = this.ChemistryType;
         well.Status = this.Status;
      }
   }

   /// <summary>
   /// Read-only snapshot of a plate's RFID tag data. Every setter is private, so values come only
   /// from the constructor or from deserialization, because DataContractSerializer can still set
   /// DataMember properties with private setters.
   /// </summary>
   [DataContract]
   public class PlateRfidTag
   {
      /// <summary>
      /// Each byte-array property below uses the same pattern: the getter and the private setter
      /// both turn null into an empty array, so CopyFrom can store null to mean "nothing read".
      /// </summary>
      private byte[] m_Barcode;
      [DataMember]
      public byte[] Barcode
      {
         get
         {
            if( m_Barcode == null )
            {
               m_Barcode = new byte[ 0 ];
            }
            return m_Barcode;
         }
         private set
         {
            m_Barcode = value ?? new byte[ 0 ];
         }
      }

      [DataMember]
      public UInt16 CrcRo
      {
         get;
         private set;
      }

      [DataMember]
      public UInt16 CrcRw
      {
         get;
         private set;
      }

      private byte[] m_DGStatus;
      [DataMember]
      public byte[] DGStatus
      {
         get
         {
            if( m_DGStatus == null )
            {
               m_DGStatus = new byte[ 0 ];
            }
            return m_DGStatus;
         }
         private set
         {
            m_DGStatus = value ?? new byte[ 0 ];
         }
      }

      [DataMember]
      public Single EGDrivePressureCoeft1
      {
         get;
         private set;
      }

      [DataMember]
      public Single EGDrivePressureCoeft2
      {
         get;
         private set;
      }

      [DataMember]
      public UInt16 EGRuntime
      {
         get;
         private set;
      }

      private Byte[] m_ExpirationDate;
      [DataMember]
      public byte[] ExpirationDate
      {
         get
         {
            if( m_ExpirationDate == null )
            {
               m_ExpirationDate = new byte[ 0 ];
            }
            return m_ExpirationDate;
         }
         private set
         {
            m_ExpirationDate = value ?? new byte[ 0 ];
         }
      }

      private Byte[] m_GTIN;
      [DataMember]
      public byte[] GTIN
      {
         get
         {
            if( m_GTIN == null )
            {
               m_GTIN = new byte[ 0 ];
            }
            return m_GTIN;
         }
         private set
         {
            m_GTIN = value ?? new byte[ 0 ];
         }
      }

      [DataMember]
      public Single HeatStakePressure
      {
         get;
         private set;
      }

      [DataMember]
      public UInt16 HeatStakeTemp
      {
         get;
         private set;
      }

      [DataMember]
      public UInt16 HeatStakeTime
      {
         get;
         private set;
      }

      [DataMember]
      public Byte Insert
      {
         get;
         private set;
      }

      private Byte[] m_LotNumber;
      [DataMember]
      public byte[] LotNumber
      {
         get
         {
            if( m_LotNumber == null )
            {
               m_LotNumber = new byte[ 0 ];
            }
            return m_LotNumber;
         }
         private set
         {
            m_LotNumber = value ?? new byte[ 0 ];
         }
      }

      [DataMember]
      public Byte NumOfDG16s
      {
         get;
         private set;
      }

      [DataMember]
      public Byte PlateStatus
      {
         get;
         private set;
      }

      [DataMember]
      public Single ProbesDrivePressureCoeft1
      {
         get;
         private set;
      }

      [DataMember]
      public Single ProbesDrivePressureCoeft2
      {
         get;
         private set;
      }

      [DataMember]
      public UInt16 ProbesRuntime
      {
         get;
         private set;
      }

      [DataMember]
      public Byte ReverseBulkStatus
      {
         get;
         private set;
      }

      [DataMember]
      public Byte TagUsageType
      {
         get;
         private set;
      }

      [DataMember]
      public Single TCCoolingTimeConstant
      {
         get;
         private set;
      }

      [DataMember]
      public Single TCHeatingTimeConstant
      {
         get;
         private set;
      }

      [DataMember]
      public UInt16 TCLidForce
      {
         get;
         private set;
      }

      [DataMember]
      public UInt16 TCLidTemperature
      {
         get;
         private set;
      }

      [DataMember]
      public Byte TCStatus
      {
         get;
         private set;
      }

      private Byte[] m_UuidData;
      [DataMember]
      public byte[] UuidData
      {
         get
         {
            if( m_UuidData == null )
            {
               m_UuidData = new byte[ 0 ];
            }
            return m_UuidData;
         }
         private set
         {
            m_UuidData = value ?? new byte[ 0 ];
         }
      }

      [DataMember]
      public Byte UuidSize
      {
         get;
         private set;
      }

      [DataMember]
      public Byte VersionNumber
      {
         get;
         private set;
      }

      private Byte[] m_WellStatus;
      [DataMember]
      public byte[] WellStatus
      {
         get
         {
            if( m_WellStatus == null )
            {
               m_WellStatus = new byte[ 0 ];
            }
            return m_WellStatus;
         }
         private set
         {
            m_WellStatus = value ?? new byte[ 0 ];
         }
      }

      [DataMember]
      public Byte TagValid
      {
         get;
         private set;
      }

      /// <summary>
      /// A null tag is logged inside CopyFrom, and the object then stays in its default state, with
      /// empty arrays and zero numbers.
      /// </summary>
      public PlateRfidTag( Instrument.BulkDataPlateRfidTag plateRfidTag )
      {
         CopyFrom( plateRfidTag );
      }

      /// <summary>
      /// Fields are copied in order. Every byte-vector field goes through the same steps: a null or
      /// empty vector leaves null, which the setter stores as an empty array. Otherwise the bulk
      /// copy runs; if it fails, an element-by-element copy follows; if that fails too, null is
      /// stored. Exceptions in a vector field are caught per field, so the remaining fields are
      /// still copied, but a failing scalar getter is not caught.
      /// </summary>
      private void CopyFrom( Instrument.BulkDataPlateRfidTag plateRfidTag )
      {
         if( plateRfidTag == null )
         {
            if( ZENLERAInstrumentControlService.s_CompositeLogger != null )
            {
               ZENLERAInstrumentControlService.s_CompositeLogger.LogMessage( "PlateRfidTag.CopyFrom:  plateRfidTag parameter cannot be null" );
            }
            return;
         }

         Instrument.VectorByte barcodeVector = plateRfidTag.GetBarcode();
         Byte[] barcodeArray = null;
         if( barcodeVector != null )
         {
            Int32 barcodeNum = barcodeVector.Count;
            // A count of zero skips allocation, and the property ends up as an empty array.
            if( barcodeNum > 0 )
            {
               barcodeArray = new Byte[ barcodeNum ];
               try
               {
                  // The fast path: a single bulk copy from the native vector into the managed
                  // array of the same size.
                  barcodeVector.CopyTo( barcodeArray );
               }
               catch( Exception e )
               {
                  // The first failure is logged, and the copy is retried element by element
                  // through the vector's indexer.
                  ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage( "PlateRfidTag.CopyFrom exception from barcodeVector.CopyTo(byteArray).\n" + e.ToString() );
                  try
                  {
                     for( Int32 ix = 0; ix < barcodeNum; ++ix )
                     {
                        barcodeArray[ ix ] = barcodeVector[ ix ];
                     }
                  }
                  catch( Exception ex )
                  {
                     ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage( "PlateRfidTag.CopyFrom exception from copying barcodeVector to byteArray explicitly.\n" + ex.ToString() );
                     // If the retry also fails, the partly filled array is thrown away, so Barcode
                     // never holds a mix of copied bytes and zeros.
                     barcodeArray = null;
                  }
               }
            }
         }
         // Null here is stored as an empty array by the private setter.
         Barcode = barcodeArray;

         // Scalar fields are copied as they are, with no range or consistency checks.
         CrcRo = plateRfidTag.CrcRo;
         CrcRw = plateRfidTag.CrcRw;

         // DGStatus follows the same null, empty, bulk copy, element-by-element, and
         // discard-on-failure steps as Barcode.
         Instrument.VectorByte dgStatusVector = plateRfidTag.GetDGStatus();
         Byte[] dgStatusArray = null;
         if( dgStatusVector != null )
         {
            Int32 dgStatusNum = dgStatusVector.Count;
            if( dgStatusNum > 0 )
            {
               dgStatusArray = new Byte[ dgStatusNum ];
               try
               {
                  dgStatusVector.CopyTo( dgStatusArray );
               }
               catch( Exception e )
               {
                  ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage( "PlateRfidTag.CopyFrom exception from dgStatusVector.CopyTo(byteArray).\n" + e.ToString() );
                  try
                  {
                     for( Int32 ix = 0; ix < dgStatusNum; ++ix )
                     {
                        dgStatusArray[ ix ] = dgStatusVector[ ix ];
                     }
                  }
                  catch( Exception ex )
                  {
                     ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage( "PlateRfidTag.CopyFrom exception from copying dgStatusVector to byteArray explicitly.\n" + ex.ToString() );
                     dgStatusArray = null;
                  }
               }
            }
         }
         DGStatus = dgStatusArray;
         EGDrivePressureCoeft1 = plateRfidTag.EGDrivePressureCoeft1;
         EGDrivePressureCoeft2 = plateRfidTag.EGDrivePressureCoeft2;
         EGRuntime = plateRfidTag.EGRuntime;

         // The expiration date is kept as raw bytes, exactly as the tag gives them; nothing here
         // parses or checks them.
         Instrument.VectorByte expirationDateVector = plateRfidTag.GetExpirationDate();
         Byte[] expirationDateArray = null;
         if( expirationDateVector != null )
         {
            Int32 expirationDateNum = expirationDateVector.Count;
            if( expirationDateNum > 0 )
            {
               expirationDateArray = new Byte[ expirationDateNum ];
               try
               {
                  expirationDateVector.CopyTo( expirationDateArray );
               }
               catch( Exception e )
               {
                  ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage( "PlateRfidTag.CopyFrom exception from expirationDateVector.CopyTo(byteArray).\n" + e.ToString() );
                  try
                  {
                     for( Int32 ix = 0; ix < expirationDateNum; ++ix )
                     {
                        expirationDateArray[ ix ] = expirationDateVector[ ix ];
                     }
                  }
                  catch( Exception ex )
                  {
                     ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage( "PlateRfidTag.CopyFrom exception from copying expirationDateVector to byteArray explicitly.\n" + ex.ToString() );
                     expirationDateArray = null;
                  }
               }
            }
         }
         ExpirationDate = expirationDateArray;

         // GTIN uses the same copy-and-fallback steps; on a double failure it becomes an empty
         // array and the copy goes on.
         Instrument.VectorByte GTINVector = plateRfidTag.GetGTIN();
         Byte[] GTINArray = null;
         if( GTINVector != null )
         {
            Int32 GTINNum = GTINVector.Count;
            if( GTINNum > 0 )
            {
               GTINArray = new Byte[ GTINNum ];
               try
               {
                  GTINVector.CopyTo( GTINArray );
               }
               catch( Exception e )
               {
                  ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage( "PlateRfidTag.CopyFrom exception from GTINVector.CopyTo(byteArray).\n" + e.ToString() );
                  try
                  {
                     for( Int32 ix = 0; ix < GTINNum; ++ix )
                     {
                        GTINArray[ ix ] = GTINVector[ ix ];
                     }
                  }
                  catch( Exception ex )
                  {
                     ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage( "PlateRfidTag.CopyFrom exception from copying GTINVector to byteArray explicitly.\n" + ex.ToString() );
                     GTINArray = null;
                  }
               }
            }
         }
         GTIN = GTINArray;

         // HeatStakePressure is a Single here, while DgInfo.HeatStakePressure is a UInt16; these
         // tag values are kept separate from the run settings and are not converted between the
         // two.
         HeatStakePressure = plateRfidTag.HeatStakePressure;
         HeatStakeTemp = plateRfidTag.HeatStakeTemp;
         HeatStakeTime = plateRfidTag.HeatStakeTime;
         Insert = plateRfidTag.Insert;

         // LotNumber uses the same copy-and-fallback steps as the other byte vectors.
         Instrument.VectorByte lotNumberVector = plateRfidTag.GetLotNumber();
         Byte[] lotNumberArray = null;
         if( lotNumberVector != null )
         {
            Int32 lotNumberNum = lotNumberVector.Count;
            if( lotNumberNum > 0 )
            {
               lotNumberArray = new Byte[ lotNumberNum ];
               try
               {
                  lotNumberVector.CopyTo( lotNumberArray );
               }
               catch( Exception e )
               {
                  ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage( "PlateRfidTag.CopyFrom exception from LotNumberVector.CopyTo(byteArray).\n" + e.ToString() );
                  try
                  {
                     for( Int32 ix = 0; ix < lotNumberNum; ++ix )
                     {
                        lotNumberArray[ ix ] = lotNumberVector[ ix ];
                     }
                  }
                  catch( Exception ex )
                  {
                     ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage( "PlateRfidTag.CopyFrom exception from copying LotNumberVector to byteArray explicitly.\n" + ex.ToString() );
                     lotNumberArray = null;
                  }
               }
            }
         }
         LotNumber = lotNumberArray;

         // This block of scalar fields is copied straight across, and it sits between vector
         // blocks only because of the order the fields are copied in.
         NumOfDG16s = plateRfidTag.NumOfDG16s;
         PlateStatus = plateRfidTag.PlateStatus;
         ProbesDrivePressureCoeft1 = plateRfidTag.ProbesDrivePressureCoeft1;
         ProbesDrivePressureCoeft2 = plateRfidTag.ProbesDrivePressureCoeft2;
         ProbesRuntime = plateRfidTag.ProbesRuntime;
         TagUsageType = plateRfidTag.TagUsageType;
         TCCoolingTimeConstant = plateRfidTag.TCCoolingTimeConstant;
         TCHeatingTimeConstant = plateRfidTag.TCHeatingTimeConstant;
         TCLidForce = plateRfidTag.TCLidForce;
         TCLidTemperature = plateRfidTag.TCLidTemperature;
         TCStatus = plateRfidTag.TCStatus;

         // UuidData is copied separately from UuidSize below. Nothing here checks that the array
         // length matches UuidSize, so both are stored as the tag reports them.
         Instrument.VectorByte uuidDataVector = plateRfidTag.GetUuidData();
         Byte[] uuidDataArray = null;
         if( uuidDataVector != null )
         {
            Int32 uuidDataNum = uuidDataVector.Count;
            if( uuidDataNum > 0 )
            {
               uuidDataArray = new Byte[ uuidDataNum ];
               try
               {
                  uuidDataVector.CopyTo( uuidDataArray );
               }
               catch( Exception e )
               {
                  ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage( "PlateRfidTag.CopyFrom exception from uuidDataVector.CopyTo(byteArray).\n" + e.ToString() );
                  try
                  {
                     for( Int32 ix = 0; ix < uuidDataNum; ++ix )
                     {
                        uuidDataArray[ ix ] = uuidDataVector[ ix ];
                     }
                  }
                  catch( Exception ex )
                  {
                     ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage( "PlateRfidTag.CopyFrom exception from copying uuidDataVector to byteArray explicitly.\n" + ex.ToString() );
                     uuidDataArray = null;
                  }
               }
            }
         }
         UuidData = uuidDataArray;

         UuidSize = plateRfidTag.UuidSize;
         VersionNumber = plateRfidTag.VersionNumber;

         // WellStatus is the last byte vector and goes through the same copy-and-fallback steps.
         Instrument.VectorByte wellStatusVector = plateRfidTag.GetWellStatus();
         Byte[] wellStatusArray = null;
         if( wellStatusVector != null )
         {
            Int32 wellStatusNum = wellStatusVector.Count;
            if( wellStatusNum > 0 )
            {
               wellStatusArray = new Byte[ wellStatusNum ];
               try
               {
                  wellStatusVector.CopyTo( wellStatusArray );
               }
               catch( Exception e )
               {
                  ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage( "PlateRfidTag.CopyFrom exception from wellStatusVector.CopyTo(byteArray).\n" + e.ToString() );
                  try
                  {
                     for( Int32 ix = 0; ix < wellStatusNum; ++ix )
                     {
                        wellStatusArray[ ix ] = wellStatusVector[ ix ];
                     }
                  }
                  catch( Exception ex )
                  {
                     ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage( "PlateRfidTag.CopyFrom exception from copying wellStatusVector to byteArray explicitly.\n" + ex.ToString() );
                     wellStatusArray = null;
                  }
               }
            }
         }
         WellStatus = wellStatusArray;

         // TagValid is copied like any other byte. The fields above are filled whatever its value
         // is, so callers have to check it themselves.
         TagValid = plateRfidTag.TagValid;
      }

   }

   /// <summary>
   /// Receives log messages from the Instrument layer through an override of OnMessage and passes
   /// each one on to NLog as an event with its own logger name and caller details.
   /// </summary>
   public class LogCallback : Instrument.LogCallback
   {
      /// <summary>
      /// This class logger only sends the events; each event carries the logger name built in
      /// OnMessage.
      /// </summary>
      private static readonly Logger Log = LogManager.GetCurrentClassLogger();

      public override void OnMessage( Instrument.LogLevel verbosityLevel, string fileName, int line, string message )
      {
         // The Instrument level name is looked up as an NLog level name. For example, a member
         // named Warn maps to NLog's Warn. A name NLog does not know makes FromString throw, and
         // nothing in this method catches that.
         var level = NLog.LogLevel.FromString( verbosityLevel.ToString() );
         // For a fileName of Plate.cpp the logger name becomes Dna2Api.Plate, so each native
         // source file gets its own logger name.
         var loggerName = $"Dna2Api.{Path.GetFileNameWithoutExtension( fileName )}";
         // The source line number is put in front of the text, for example "(42): message".
         var messageText = $"({line}): {message}";
         var eventInfo = new LogEventInfo( level, loggerName, messageText );
         // The caller information points at the native file and line, not at this callback, so
         // layouts that print caller details show where the message came from.
         eventInfo.SetCallerInfo( Path.GetFileNameWithoutExtension( fileName ), string.Empty, fileName, line );
         // The event goes out through this class logger but keeps the level, logger name, text and
         // caller information set above.
         Log.Log( eventInfo );
      }

      /// <summary>
      /// swigCMemOwn is the flag a SWIG wrapper checks before deleting its native object. Clearing
      /// it means that disposing or finalizing this wrapper no longer deletes the native callback
      /// object.
      /// </summary>
      public void disownMemory()
      {
         swigCMemOwn = false;
      }
   }

}
