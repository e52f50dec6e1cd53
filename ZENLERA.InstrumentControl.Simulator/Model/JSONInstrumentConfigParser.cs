/*
 * Reads a JSON instrument configuration from a StreamReader into private fields and, once every
 * required key has been read, builds the InstrumentControlConfig exposed through Config. Parse
 * walks the key list in InstrumentControlConfigKeys and reads scalar values through Read and
 * HandleKey. These look a key up, convert it and pass the value to a per-type assigner lambda that
 * sets a field. Keys listed in OptionalKeys may be absent, and their fields then keep their
 * defaults. Private nested parsers handle plates (with their RFID tags), the bottle group (with
 * its bottles) and nodes; they reuse Read and HandleKey and write their results straight into this
 * parser's fields. The first failing key stops Parse and its error result is returned, leaving
 * Config as it was.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Instrument;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZENLERA.InstrumentControl.Simulator.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Bottle;
using ZENLERA.InstrumentControl.Simulator.Data.ErrorHandler;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using PlateInfo = ZENLERA.InstrumentControl.Simulator.Data.PlateInfo;

namespace ZENLERA.InstrumentControl.Simulator.Model
{
  /// <summary>
  /// State lives in instance fields, so a second Parse on the same instance keeps the previous
  /// call's values for any optional key it finds absent.
  /// </summary>
  public class JSONInstrumentConfigParser : IInstrumentConfigParser
  {
    /// <summary>
    /// Fills the assigner tables before creating the nested parsers, because each nested parser
    /// keeps a reference to this instance for reading keys and storing results.
    /// </summary>
    public JSONInstrumentConfigParser(ILogger logger)
    {
      _logger = logger;

      // populate dictionaries for assigning keys...
      _boolAssigners = new Dictionary<string, Action<bool>>
      {
        ["TcRealProcessing"] = v => { _tcRealProcessing = v; },
        ["InboxDoorsAvailble"] = v => { _inboxDoorsAvailable = v; },
        ["OutboxDoorsAvailable"] = v => { _outboxDoorsAvailable = v; },
      };

      // Presence flags are kept as raw bytes; a JSON number outside 0 to 255 fails the byte
      // conversion, and Read turns that exception into a ParameterWrongTypeError.
      _byteAssigners = new Dictionary<string, Action<byte>>
      {
        ["IsDrPresent"] = v => { _isDrPresent = v; },
        ["IsDgPresent"] = v => { _isDgPresent = v; },
        ["IsTcPresent"] = v => { _isTcPresent = v; },
        ["IsPhPresent"] = v => { _isPhPresent = v; },
      };
      
      // A JSON null converts to a null string, which is stored as is; these keys are not in
      // OptionalKeys, so each one must be present.
      _stringAssigners = new Dictionary<string, Action<string>>
      {
        ["InstrumentSerialNumber"] = v => { _instrumentSerialNumber = v; },
        ["DgModuleSerialNumber"] = v => { _dgSerialNumber = v; },
        ["TcModuleSerialNumber"] = v => { _tcSerialNumber = v; },
        ["DrModuleSerialNumber"] = v => { _drSerialNumber = v; },
        ["InstrumentFWVersion"] = v => { _firmwareVersion = v; },
        ["DataFilesLocation"] = v => { _dataFilesLocation = v; },
      };


      // Parse indexes this table with its switch key, so every int case there needs an entry here
      // or the lookup throws KeyNotFoundException. The optional keys TcMaxRealProcessingTime,
      // NumberOfChunksBeforeWait and PerChunkWaitTime have no field initializer and stay 0 when
      // absent; PlateScanWaitTime and PlateLoadWaitTime are not optional and must be present.
      _intAssigners = new Dictionary<string, Action<int>>
      {
        ["PlateScanWaitTime"] = v => { _plateScanWaitTime = v; },
        ["PlateLoadWaitTime"] = v => { _plateLoadWaitTime = v; },
        ["DGProcessingTime"] = v => { _dgProcessingTime = v; },
        ["TCProcessingTime"] = v => { _tcProcessingTime = v; },
        ["RFIDProcessingTime"] = v => { _rfidProcessingTime = v; },
        ["PlateUnloadingTime"] = v => { _plateUnloadingTime = v; },
        ["PlateLoadingTime"] = v => { _plateLoadingTime = v; },
        ["PlateOutboxTime"] = v => { _plateOutboxTime = v; },
        ["TcMaxRealProcessingTime"] = v => { _tcMaxRealProcessingTime = v;},
        ["NumberOfChunksBeforeWait"] = v => { _numberOfChunksBeforeWait = v; },
        ["PerChunkWaitTime"] = v => { _perChunkWaitTime = v; },
        ["WaitTimePerWell"] = v => { _waitTimePerWell = v; },
        ["ChunkSize"] = v => { _chunkSize = v; },

        
        ["InboxDoorWaitTime"] = v => { _inboxWaitTime = v; },
        ["OutboxDoorWaitTime"] = v => { _outboxWaitTime = v; },
        ["InboxDoorOpeningTime"] = v => { _inboxOpeningTime = v; },
        ["OutboxDoorOpeningTime"] = v => { _outboxOpeningTime = v; },
        ["InboxDoorClosingTime"] = v => { _inboxClosingTime = v; },
        ["OutboxDoorClosingTime"] = v => { _outboxClosingTime = v; },
      };

      // Each nested parser receives this so it can call Read and HandleKey and write into
      // _plateInfos, _bottleGroupInfo or _nodes.
      _plateParser = new JSONPlateInfoParser(this);
      _bottleGroupParser = new JSONBottleGroupInfoParser(this);
      _nodesParser = new JSONNodesParser(this);
    }

    #region Default Value Members
    /// <summary>
    /// Field initializers run before the constructor body, so these values are already in place
    /// when an optional key is absent and HandleKey skips its assigner.
    /// </summary>
    private int _dgProcessingTime = 5000; 
    private int _tcProcessingTime = 24000;
    private int _rfidProcessingTime = 2000;
    private int _plateUnloadingTime = 2000;
    private int _plateLoadingTime = 2000;
    private int _plateOutboxTime = 5000;
    private int _inboxWaitTime = 1;
    private int _inboxOpeningTime = 4000;
    private int _inboxClosingTime = 4000;
    private int _outboxWaitTime = 1;
    private int _outboxOpeningTime = 4000;
    private int _outboxClosingTime = 4000;
    private int _chunkSize = 4096;
    private int _waitTimePerWell = 1500;

    #endregion

    /// <summary>
    /// Read checks this list for every missing key, including keys inside plate, RFID and bottle
    /// objects, so a nested key sharing one of these names would also count as optional. Matching
    /// is exact and case-sensitive, and each access builds a new array. ErrorSimulation is handled
    /// in Parse by its own lookup rather than through Read.
    /// </summary>
    public IEnumerable<string> OptionalKeys
    {
      get
      {
        return new[]
        {
          "DGProcessingTime",
          "TCProcessingTime",
          "RFIDProcessingTime",
          "PlateLoadingTime",
          "PlateUnloadingTime",
          "PlateOutboxTime",
          "InboxDoorsAvailble",
          "OutboxDoorsAvailable",
          "InboxDoorWaitTime",
          "OutboxDoorWaitTime",
          "InboxDoorOpeningTime",
          "OutboxDoorOpeningTime",
          "InboxDoorClosingTime",
          "OutboxDoorClosingTime",
          "TcRealProcessing",
          "TcMaxRealProcessingTime",
          "PerChunkWaitTime",
          "NumberOfChunksBeforeWait",
          "ChunkSize",
          "ErrorSimulation",
          "WaitTimePerWell",
        };
      }
    }

    /// <summary>
    /// The instrument control configuration which contains configuration
    /// parameters used by the instrument controller (limits, times, etc).
    /// </summary>
    public InstrumentControlConfig Config { get; private set; }

    #region Private Members

    private readonly ILogger _logger;
    private string _firmwareVersion;
    private string _instrumentSerialNumber;
    private string _dgSerialNumber;
    private string _tcSerialNumber;
    private string _drSerialNumber;
    private byte _isDrPresent;
    private byte _isDgPresent;
    private byte _isTcPresent;
    private byte _isPhPresent;
    private int _plateScanWaitTime;
    private int _plateLoadWaitTime;
    private bool _tcRealProcessing;
    private int _tcMaxRealProcessingTime;
    private bool _inboxDoorsAvailable;
    private bool _outboxDoorsAvailable;

    private int _perChunkWaitTime;
    private int _numberOfChunksBeforeWait;

    /// <summary>
    /// Remains null unless the ErrorSimulation section carries an AbortLoadOnPlateType that parses.
    /// </summary>
    private ErrorSimulation _errorSimulation;
    
    private string _dataFilesLocation;
    
    /// <summary>
    /// Set only by JSONPlateInfoParser.Parse; the slot check after the key loop in Parse reads it.
    /// </summary>
    private Dictionary<Slots, PlateInfo> _plateInfos;
    /// <summary>
    /// Set only when a BottleGroup object is present; otherwise it keeps its previous value, which
    /// is null on a fresh instance.
    /// </summary>
    private BottleGroupInfo _bottleGroupInfo;
    /// <summary>
    /// Replaced on every Parse by the nodes parser; it holds an empty list when no Nodes array is
    /// given.
    /// </summary>
    private List<NodeInfo> _nodes;


    private readonly JSONPlateInfoParser _plateParser;
    private readonly JSONBottleGroupInfoParser _bottleGroupParser;
    private readonly JSONNodesParser _nodesParser;
    #endregion

    /// <summary>
    /// Parses the instrument control configuration file, settings Config parameter with results.
    /// </summary>
    /// <param name="streamReader">The stream reader to use</param>
    /// <returns>No error result, or error result describing a particular error in the configuration file.</returns>
    public virtual IErrorResult Parse(StreamReader streamReader)
    { 
      JObject jObj;

      // Disposing the JsonTextReader also closes the caller's StreamReader, because Newtonsoft's
      // CloseInput defaults to true.
      using (var reader = new JsonTextReader(streamReader))
      {
        // Non-integer numbers are held as decimal instead of double, which keeps their exact
        // digits.
        reader.FloatParseHandling = FloatParseHandling.Decimal;
        
        // The cast needs the document root to be a JSON object.
        jObj = (JObject)JObject.ReadFrom(reader);

        // Keys are handled in the order InstrumentControlConfigKeys lists them, and the first
        // error ends Parse. A listed key with no case below is skipped, and JSON properties that
        // are not listed are never read.
        foreach (string key in InstrumentControlConfigKeys.Keys)
        {
          IErrorResult errorResult;
          switch (key)
          {
            case "TcRealProcessing":
            case "InboxDoorsAvailble":
            case "OutboxDoorsAvailable":
              // HandleKey receives a deferred reader, so Read runs inside it. For an absent
              // optional key the assigner is not called and the field keeps its default.
              errorResult = HandleKey(() => Read<bool>(jObj, key, t => (bool)t), _boolAssigners[key]);
              
              if (errorResult.Error)
              {
                return errorResult;
              }

              break;

            case "IsDrPresent":
            case "IsDgPresent":
            case "IsTcPresent":
            case "IsPhPresent":
              errorResult = HandleKey(() => Read<byte>(jObj, key, t => (byte)t), _byteAssigners[key]);

              if (errorResult.Error)
              {
                return errorResult;
              }

              break;

            case "InstrumentFWVersion":
            case "DataFilesLocation":
            case "InstrumentSerialNumber":
            case "DgModuleSerialNumber":
            case "TcModuleSerialNumber":
            case "DrModuleSerialNumber":
              errorResult = HandleKey(() => Read<string>(jObj, key, t => (string)t), _stringAssigners[key]);
              
              if (errorResult.Error)
              {
                return errorResult;
              }

              break;

            case "PlateScanWaitTime":
            case "PlateLoadWaitTime":
            case "DGProcessingTime":
            case "TCProcessingTime":
            case "RFIDProcessingTime":
            case "PlateUnloadingTime":
            case "PlateLoadingTime":
            case "PlateOutboxTime":
            case "TcMaxRealProcessingTime":
            case "NumberOfChunksBeforeWait":
            case "PerChunkWaitTime":
            case "WaitTimePerWell":
            case "ChunkSize":
            case "InboxDoorClosingTime":
            case "InboxDoorOpeningTime":
            case "InboxDoorWaitTime":
            case "OutboxDoorClosingTime":
            case "OutboxDoorOpeningTime":
            case "OutboxDoorWaitTime":
              errorResult = HandleKey(() => Read<int>(jObj, key, t => (int)t), _intAssigners[key]);
              
              if ( errorResult.Error)
              {
                return errorResult;
              }

              break;

            // PlateInfos, BottleGroup and Nodes each receive the whole root object; each nested
            // parser finds its own section and stores its result in this instance's fields.
            case "PlateInfos":
              errorResult = _plateParser.Parse(jObj);

              if (errorResult.Error)
              {
                return errorResult;
              }

              break;
            
            case "BottleGroup":
              errorResult = _bottleGroupParser.Parse(jObj);

              if (errorResult.Error)
              {
                return errorResult;
              }

              break;
            
            case "Nodes":
              errorResult = _nodesParser.Parse(jObj);
              
              if (errorResult.Error)
              {
                return errorResult;
              }
              
              break;
            
            // Read by path rather than through Read, so a missing section or an unparseable type
            // only logs and leaves _errorSimulation unset instead of failing Parse.
            case "ErrorSimulation":
              JToken t;

              if (jObj.TryGetValue(key, out t))
              {
                var plateToken = jObj.SelectToken(string.Format("{0}.{1}", key, "AbortLoadOnPlate"));
                // The null-conditional yields null for a missing sub-key, so plateNumber, count
                // and waitTime are nullable ints.
                var plateNumber = plateToken?.Value<int>();
                
                var errorTypeToken = jObj.SelectToken(string.Format("{0}.{1}", key, "AbortLoadOnPlateType"));
                var errorType = errorTypeToken?.Value<string>();
                
                var countToken = jObj.SelectToken(string.Format("{0}.{1}", key, "AbortLoadOnPlateCount"));
                var count = countToken?.Value<int>();
                
                var waitTimeToken = jObj.SelectToken(string.Format("{0}.{1}", key, "AbortLoadOnPlateWaitTime")); 
                var waitTime = waitTimeToken?.Value<int>();
                
                AbortLoadOnPlateType type = AbortLoadOnPlateType.AbortByNotInserting;

                if (!string.IsNullOrEmpty(errorType))
                {
                  // Enum.TryParse is case-sensitive here and also accepts a numeric string.
                  if (Enum.TryParse(errorType, out type))
                  {
                    // The slot stays at 255 when AbortLoadOnPlate is missing or outside 1 to 5; a
                    // null plateNumber fails both lifted comparisons.
                    Slots slot = (Slots) 255;
                    
                    var thisPlateNumber = plateNumber;
                    if (thisPlateNumber >= 1 && thisPlateNumber <= 5)
                    {
                      // Plate numbers are one-based and Slots values zero-based, so plate 3
                      // becomes (Slots)2.
                      slot = (Slots) (thisPlateNumber - 1);
                    }

                    _logger.LogMessage($"Creating plate error simulation with type {type} for plate {plateNumber}, with count {count} and wait time of {waitTime}");

                    // A missing count becomes 0 and a missing wait time becomes -1.
                    _errorSimulation = new ErrorSimulation(slot, type, count.GetValueOrDefault(), waitTime ?? -1);
                  }
                  else
                  {
                    _logger.LogMessage($"Not creating plate simulation errors due to being unable to parse error type {errorType}!");
                  }
                }
                else
                {
                  _logger.LogMessage("Not creating plate simulation errors due to being unable to parse error type!");
                }
              }
              else
              {
                _logger.LogMessage("No plate error simulation configured...");
              }
              
              break;
          }
        }
      }

      // Plates must fill the slots from the first one with no gaps. For example, with three plates
      // whose SlotNumbers are 1, 2 and 4, the keys are Slots 0, 1 and 3; the loop checks 0 to 2
      // and returns PlateSetupMissingPlateError(3, (Slots)2).
      for (int i = 0; i < _plateInfos.Count; i++)
      {
        var slot = (Slots) i;
        if (!_plateInfos.ContainsKey(slot))
        {
          return new PlateSetupMissingPlateError(_plateInfos.Count, slot);
        }
      }

      // Config is assigned only after every key has been read and the slot check has passed, so an
      // error return leaves the previous Config in place.
      Config = new InstrumentControlConfig(_instrumentSerialNumber, 
                                           _dgSerialNumber, 
                                           _tcSerialNumber,
                                           _drSerialNumber, 
                                           _firmwareVersion, 
                                           _dataFilesLocation,
                                           _isDrPresent, 
                                           _isDgPresent,
                                           _isTcPresent, 
                                           _isPhPresent ,
                                           _plateScanWaitTime,
                                           _plateLoadWaitTime,
                                           _dgProcessingTime,
                                           _tcProcessingTime,
                                           _tcRealProcessing,
                                           _tcMaxRealProcessingTime,
                                           _rfidProcessingTime,
                                           _perChunkWaitTime,
                                           _numberOfChunksBeforeWait,
                                           _chunkSize,
                                           _waitTimePerWell,
                                           _plateLoadingTime,
                                           _plateUnloadingTime,
                                           _plateOutboxTime,
                                           _inboxDoorsAvailable,
                                           _outboxDoorsAvailable,
                                           _inboxWaitTime,
                                           _inboxOpeningTime,
                                           _inboxClosingTime,
                                           _outboxWaitTime,
                                           _outboxOpeningTime,
                                           _outboxClosingTime,
                                           _errorSimulation,
                                           _plateInfos,
                                           _bottleGroupInfo,
                                           _nodes);

      return new NoErrorResult();
    }

    /// <summary>
    /// A non-generic result that always reports invalid and non-optional and carries only an error.
    /// </summary>
    private struct Result : IResult
    {
      public bool IsValid => false;
      public bool IsOptional => false;
      public IErrorResult ErrorResult { get; }

      public Result(IErrorResult error)
      {
        ErrorResult = error;
      }
    }

    /// <summary>
    /// Has three states: a read value (valid), a failure (invalid, with ErrorResult), and an absent
    /// optional key (valid and optional, with Value left at default(T)). HandleKey tells them apart
    /// using the two flags.
    /// </summary>
    protected class Result<T> : IResult
    {
      private readonly T _value; 
      public T Value => _value;
      public bool IsValid { get; }
      public bool IsOptional { get; }
      public IErrorResult ErrorResult { get; }

      /// <summary>
      /// Lets HandleKey pass a result straight to a typed assigner as (T)result.
      /// </summary>
      public static explicit operator T(Result<T> r)
      {
        return r.Value;
      }

      public Result(T value)
      {
        _value = value;
        IsValid = true;
        IsOptional = false;
        ErrorResult = null;
      }

      public Result(IErrorResult error)
      {
        _value = default(T);
        IsValid = false;
        IsOptional = false;
        ErrorResult = error;
      }

      /// <summary>
      /// Used by Read only for an absent key that is named in OptionalKeys.
      /// </summary>
      public Result()
      {
        _value = default(T);
        IsValid = true;
        IsOptional = true;
        ErrorResult = null;
      } 
    }

    private interface IResult
    {
      bool IsValid { get; }
      bool IsOptional { get; }
      IErrorResult ErrorResult { get; }
    }

    /// <summary>
    /// Looks up key by exact name in jObj, which can be the root or any nested object, and converts
    /// the token with the caller's converter; every outcome is logged.
    /// </summary>
    protected Result<T> Read<T>(JObject jObj, string key, Func<JToken, T> converter)
    {
      JToken t;
      if (jObj.TryGetValue(key, out t))
      {
        try
        {
          var value = converter(t);
          
          _logger.LogMessage($"Read in configuration parameter {key} with value {value}");

          return new Result<T>(value);
        }
        catch (InvalidCastException castE)
        {
          return new Result<T>(new ParameterWrongTypeError(castE.Message));
        }
        catch (Exception)
        {
          return new Result<T>(new ParameterWrongTypeError(typeof(T), (string)t));
        }
      }

      // An absent optional key gives the optional result; any other absent key gives
      // MissingParameterError.
      if (OptionalKeys.Any(k => k == key))
      {
        _logger.LogMessage($"Configuration parameter {key} not specified, using a default value");
        return new Result<T>();
      }

      _logger.LogMessage($"Configuration parameter {key} not found, this is an error!");
      return new Result<T>(new MissingParameterError(key));
    }
    
    /// <summary>
    /// Connects Read to an assigner: an error is returned, a read value is assigned, and an absent
    /// optional key returns success without calling the assigner, so the target field keeps its
    /// default.
    /// </summary>
    protected IErrorResult HandleKey<T>(Func<Result<T>> reader, Action<T> assigner)
    {
      var result = reader();
      
      if (!result.IsValid && !result.IsOptional)
      {
        return result.ErrorResult;
      }

      if (result.IsValid && !result.IsOptional)
      {
        assigner((T)result);
      }

      return new NoErrorResult();
    }

    #region Nested Parser Classes
    /// <summary>
    /// Reads the PlateInfos array into a dictionary keyed by slot. Its fields hold the current
    /// plate's values and are not reset between plates, and the nested RFID parser writes _rfid
    /// back into this instance.
    /// </summary>
    private class JSONPlateInfoParser
    {
      private int _version;
      private int _slotNumber;
      private int _maxWellCount;
      private RFID _rfid;

      private readonly JSONInstrumentConfigParser _parentParser;
      private readonly JSONRFIDParser _rfidParser;
      public readonly Dictionary<string, Action<int>> _intAssigners;

      public JSONPlateInfoParser(JSONInstrumentConfigParser parentParser)
      {
        _intAssigners = new Dictionary<string, Action<int>>
        {
          ["Version"] =       v => { _version = v; },
          ["SlotNumber"] =    v => { _slotNumber = v; },
          ["MaxWellCount"] =  v => { _maxWellCount = v; },
        };
        
        // Must be set before the RFID parser is built, because JSONRFIDParser copies this field in
        // its constructor; with the order reversed, its _topParser would be null.
        _parentParser = parentParser;

        _rfidParser = new JSONRFIDParser(this);
      }
      
      public IErrorResult Parse(JObject jObj)
      {
        JToken t;

        if (!jObj.TryGetValue("PlateInfos", out t))
        {
          return new MissingParameterError("PlateInfos");
        }

        // PlateInfos must be a JSON array of objects; it is converted to JObject[] so each element
        // can be read by key.
        var plateInfoJObjects = t.ToObject<JObject[]>();
        var results = new Dictionary<Slots, PlateInfo>();

        foreach (JObject plateInfo in plateInfoJObjects)
        {
          foreach (string key in PlateInfoKeys.Keys)
          {
            IErrorResult errorResult;

            switch (key)
            {
              case "Version":
              case "SlotNumber":
              case "MaxWellCount":
                // The lambda names its token t2 because t is already a local in this method.
                errorResult = _parentParser.HandleKey(() => _parentParser.Read<int>(plateInfo, key, t2 => (int)t2), _intAssigners[key]);
                if (errorResult.Error)
                {
                  return errorResult;
                }

                break;

              case "RFID":
                errorResult = _rfidParser.Parse(plateInfo);

                if (errorResult.Error)
                {
                  return errorResult;
                }

                break;
            }
          }

          
          // SlotNumber is one-based, so 1 to 5 maps to Slots 0 to 4; for example, SlotNumber 5
          // becomes (Slots)4. Any other number is logged and that plate is dropped without
          // failing.
          if (_slotNumber >= 1 && _slotNumber <= 5)
          {
            var slot = (Slots) (_slotNumber - 1);

            // Two plates with the same SlotNumber end the parse with an error instead of
            // overwriting the first.
            if (results.ContainsKey(slot))
            {
              // already contains a plate for this slot, this is an error!
              return new PlateSetupRepeatedPlateError(slot);
            }

            results.Add(slot, new PlateInfo(_version, slot, _rfid, _maxWellCount));
          }
          else
          {
            _parentParser._logger.LogMessage($"Not adding plate info for plate labeled with index {_slotNumber}... this is an invalid slot");
          }

        }

        // Stored only when all plates have parsed; an early error return leaves the parent's
        // previous _plateInfos untouched.
        _parentParser._plateInfos = results;

        return new NoErrorResult();
      }


      /// <summary>
      /// Reads one plate's RFID object and stores the built RFID in the plate parser's _rfid, which
      /// the plate loop then puts into that plate's PlateInfo.
      /// </summary>
      private class JSONRFIDParser
      {
        private int _version;
        private string _barCode;
        private string _lotNumber;
        private string _expiryDate;

        private readonly JSONInstrumentConfigParser _topParser;
        private readonly JSONPlateInfoParser _parentParser;

        public JSONRFIDParser(JSONPlateInfoParser parentParser)
        {
          _parentParser = parentParser;
          _topParser = _parentParser._parentParser; // for reading e.g.
        }
        
        public IErrorResult Parse(JObject jObj)
        {
          JToken t;

          // A plate without an RFID object fails the whole PlateInfos parse.
          if (!jObj.TryGetValue("RFID", out t))
          {
            return new MissingParameterError("RFID");
          }

          var rfidJObject = (JObject)t;

          // Calls Read directly and checks only IsValid. Because an absent optional key is also
          // valid, a key named in OptionalKeys would store default(T) here instead of keeping the
          // previous value.
          foreach (string k in RFIDKeys.Keys)
          {
            switch (k)
            {
              case "Version":
                var version = _topParser.Read(rfidJObject, k, t1 => (int)t1);
                
                if (!version.IsValid)
                {
                  return version.ErrorResult;
                }

                _version = version.Value;
                
                break;

              case "Barcode":
                
                var barCode = _topParser.Read(rfidJObject, k, t1 => (string)t1);
                
                if (!barCode.IsValid)
                {
                  return barCode.ErrorResult;
                }

                _barCode = barCode.Value;
                
                break;

              case "LotNumber":
                var lotNumber = _topParser.Read(rfidJObject, k, t1 => (string)t1);
                
                if (!lotNumber.IsValid)
                {
                  return lotNumber.ErrorResult;
                }

                _lotNumber = lotNumber.Value;
                
                break;

              case "ExpiryDate":
                var expiryDate = _topParser.Read(rfidJObject, k, t1 => (string)t1);
                
                if (!expiryDate.IsValid)
                {
                  return expiryDate.ErrorResult;
                }

                _expiryDate = expiryDate.Value;
                
                break;
                
            }
          }

          // Built after every RFIDKeys entry has been read; the expiry date stays a string.
          _parentParser._rfid = new RFID(_version, _barCode, _lotNumber, _expiryDate);

          return new NoErrorResult();
        }
      }
    }

    /// <summary>
    /// Reads the optional BottleGroup object. Bottles are gathered in _bottles, which the nested
    /// bottle parser fills through the top parser's _bottleGroupParser reference.
    /// </summary>
    private class JSONBottleGroupInfoParser
    {
      private readonly Dictionary<Bottle, BottleInfo> _bottles = new Dictionary<Bottle, BottleInfo>();
      private int _decreaseAmount;
      private bool _waitForBoth;
      private int _waitEmptyPeriod;
      private int _removedPeriod;

      private readonly JSONInstrumentConfigParser _parentParser;
      private readonly JSONBottleInfoParser _bottleParser;
      private readonly Dictionary<string, Action<int>> _intAssigners;

      public JSONBottleGroupInfoParser(JSONInstrumentConfigParser parentParser)
      {
        _intAssigners = new Dictionary<string, Action<int>>
        {
          ["DecreaseAmount"] = v => { _decreaseAmount = v; },
          ["WaitEmptyPeriod"] = v => { _waitEmptyPeriod = v; },
          ["RemovedPeriod"] = v => { _removedPeriod = v; },
        };

        _parentParser = parentParser;
        // Receives the top parser, not this instance; it reaches _bottles through
        // _parentParser._bottleGroupParser, which the top constructor sets after this constructor
        // returns and before any Parse call.
        _bottleParser = new JSONBottleInfoParser(_parentParser);
      }
      
      public IErrorResult Parse(JObject jObj)
      {
        // Cleared first, even when no BottleGroup is present, so bottles from an earlier Parse do
        // not carry over.
        _bottles.Clear();

        JToken t;

        if (!jObj.TryGetValue("BottleGroup", out t))
        {
          // A missing BottleGroup is not an error; _bottleGroupInfo then keeps its previous value.
          return new NoErrorResult();
        }

        var bottleGroup = (JObject)t;

        foreach (string key in BottleGroupKeys.Keys)
        {
          IErrorResult errorResult;
          switch (key)
          {
            case "DecreaseAmount":
            case "RemovedPeriod":
            case "WaitEmptyPeriod":
              errorResult = _parentParser.HandleKey(() => _parentParser.Read(bottleGroup, key, t2 => (int)t2), _intAssigners[key]);
              
              if (errorResult.Error)
              {
                return errorResult;
              }
              
              break;
            
            case "WaitForBothToEmpty":
              // The bool assigner is written inline because this parser's table only holds int
              // assigners.
              errorResult = _parentParser.HandleKey(() => _parentParser.Read(bottleGroup, key, t2 => (bool)t2), 
                                                    v => { _waitForBoth = v; });

              if (errorResult.Error)
              {
                return errorResult;
              }
              
              break;
            
            case "Bottles":
              errorResult = _bottleParser.Parse(bottleGroup);
              
              if (errorResult.Error)
              {
                return errorResult;
              }
              
              break;
          }
        }

        // Passes the same _bottles instance that Clear empties at the start of the next Parse.
        _parentParser._bottleGroupInfo = new BottleGroupInfo(_decreaseAmount,
                                                             _waitForBoth,
                                                             _waitEmptyPeriod,
                                                             _removedPeriod,
                                                             _bottles);

        return new NoErrorResult();
      }

      /// <summary>
      /// Reads each entry of the required Bottles array into a BottleInfo keyed by bottle type; its
      /// fields carry over from one bottle to the next.
      /// </summary>
      private class JSONBottleInfoParser
      {
        private Bottle _type;
        private int _maxVolume;
        private IEnumerable<double> _refillAmounts;
        
        private readonly JSONInstrumentConfigParser _parentParser;

        public JSONBottleInfoParser(JSONInstrumentConfigParser parentParser)
        {
          _parentParser = parentParser;
        }
        
        public IErrorResult Parse(JObject jObj)
        {
          JToken t;
          if (!jObj.TryGetValue("Bottles", out t))
          {
            return new MissingParameterError("Bottles");
          }

          var bottles = t.ToObject<JObject[]>();

          foreach (JObject bottle in bottles)
          {
            foreach (string key in BottleKeys.Keys)
            {
              IErrorResult errorResult;
              switch (key)
              {
                case "MaxVolume":
                  errorResult = _parentParser.HandleKey(() => _parentParser.Read(bottle, key, t2 => (int)t2),
                                                        v => { _maxVolume = v; });

                  if (errorResult.Error)
                  {
                    return errorResult;
                  }

                  break;

                case "BottleType":
                  // The converter maps the string to a Bottle with Enum.TryParse and throws
                  // InvalidCastException on failure; Read turns that into a
                  // ParameterWrongTypeError that carries this message.
                  errorResult = _parentParser.HandleKey(() => _parentParser.Read(
                                                            bottle, 
                                                            key, 
                                                            t2 =>
                                                            {
                                                              Bottle type;
                                                              
                                                              if (!Enum.TryParse((string)t2, out type))
                                                              {
                                                                throw new InvalidCastException("Expecting bottle type, but string was: " + (string)t2);
                                                              }

                                                              return type;
                                                            }),
                                                        v => { _type = v; });
                  
                  if (errorResult.Error)
                  {
                    return errorResult;
                  }

                  break;

                case "RefillAmounts":

                  // Read directly rather than through Read, reusing t; the value must be an array
                  // that converts to double[].
                  if (!bottle.TryGetValue("RefillAmounts", out t))
                  {
                    return new MissingParameterError("RefillAmounts");
                  }

                  double[] refillAmounts = t.ToObject<double[]>();
                  _refillAmounts = refillAmounts;

                  break;
              }
            }

            var windowsLogEvents = new BottleInfo(_type, 
                                                  _maxVolume,
                                                  _refillAmounts);
            
            // Dictionary.Add throws ArgumentException if two bottles share a BottleType.
            _parentParser._bottleGroupParser._bottles.Add(_type, windowsLogEvents);
          }
          
          return new NoErrorResult();
        }
      }
    }

    /// <summary>
    /// Reads the optional Nodes array into NodeInfo objects, using the tag names below for each
    /// node's fields.
    /// </summary>
    private class JSONNodesParser
    {
      public const string c_BootLoaderVersionTagName = "BootLoaderVersion";
      public const string c_FwVersionTagName = "FwVersion";
      public const string c_NodeIdTagName = "NodeId";
      public const string c_NvConfigVersionTagName = "NvConfigVersion";
      public const string c_PartNumberTagName = "PartNumber";
      public const string c_SerialNumberTagName = "SerialNumber";

      private readonly JSONInstrumentConfigParser _parentParser;
      
      private List<NodeInfo> _nodes = null;
      
      public JSONNodesParser(JSONInstrumentConfigParser parentParser)
      {
        _parentParser = parentParser;
      }
      
      public IErrorResult Parse(JObject jObject)
      {
        // A new list on each call, so nodes never build up across Parse calls.
        _nodes = new List<NodeInfo>();

        JToken token;
        if (jObject.TryGetValue("Nodes", out token))
        {
          foreach (JObject jo in (JArray)token)
          {
            NodeInfo ni;
            var nodeJObjectParsing = ParserNodeJObject(jo, out ni);
            // Only nodes whose parse reports no error are added.
            if (!nodeJObjectParsing.Error)
            {
              _nodes.Add(ni);
            }
          }
        }
        // Always returns success; exceptions from converting node values are not caught here.
        _parentParser._nodes = _nodes;
        return new NoErrorResult();
      }

      /// <summary>
      /// Fills only the fields whose tags are present; a null object yields an empty NodeInfo with
      /// success.
      /// </summary>
      public IErrorResult ParserNodeJObject(JObject jObject, out NodeInfo nodeInfo)
      {
        nodeInfo = new NodeInfo();
        if (jObject == null)
        {
          return new NoErrorResult();
        }
        JToken token;
        if ( jObject.TryGetValue(c_BootLoaderVersionTagName, out token))
        {
          // The UInt32 cast needs a non-negative integer token.
          nodeInfo.BootLoaderVersion = (UInt32)token;
        }
        if (jObject.TryGetValue(c_FwVersionTagName, out token))
        {
          var fwVersion = token.ToString();
          if (!string.IsNullOrEmpty(fwVersion))
          {
            UInt32 major = 0; 
            UInt32 minor = 0;
            
            if (fwVersion.Contains("."))
            {
              // Only the first two dot-separated parts are used, so "1.2.3" reads as major 1 and
              // minor 2.
              var parts = fwVersion.Split('.');
              if (parts.Length > 0)
              {
                major = Convert.ToUInt32(parts[0]);
                minor = Convert.ToUInt32(parts[1]);
              }
            }
            else
            {
              major = Convert.ToUInt32(fwVersion);
            }
            // Puts major in the top byte and adds minor: "2.5" gives (2 << 24) + 5 = 33554437, and
            // "3" gives 50331648. A minor of 16777216 or more spills into the major byte, and
            // major bits above the low eight are shifted out.
            var majorPart = major << 24; 
            var minorPart = minor & 0xFFFFFFFF; 
            nodeInfo.FwVersion = majorPart + minorPart;  
          }  
        }
        NodeIds nodeId;
        if (jObject.TryGetValue(c_NodeIdTagName, out token))
        {
          // An unrecognised NodeId string leaves NodeId at its default.
          if (Enum.TryParse(((string) token), out nodeId))
          {
            nodeInfo.NodeId = nodeId;
          }
        }

        if (jObject.TryGetValue(c_NvConfigVersionTagName, out token))
        {
          nodeInfo.NvConfigVersion = (UInt32)token;
        }

        if (jObject.TryGetValue(c_PartNumberTagName, out token))
        {
          var pn = (string) token;
          nodeInfo.MaterialNumber = new VectorByte();
          // Each character must be a decimal digit and is stored as its numeric value, not its
          // character code; for example, "407" becomes bytes 4, 0, 7, and any other character
          // makes Convert.ToByte throw.
          foreach (var v in pn)
          {
            var b = System.Convert.ToByte(v.ToString());
            nodeInfo.MaterialNumber.Add(b);
          }
        }

        if (jObject.TryGetValue(c_SerialNumberTagName, out token))
        {
          var sr = (string)token;
          // Unlike PartNumber, the serial number is stored as ASCII codes: "AB1" gives 65, 66, 49,
          // and non-ASCII characters become '?'.
          var bytes = Encoding.ASCII.GetBytes(sr);

          foreach (var b in bytes)
          {
            nodeInfo.SerialNumber.Add(b);
          }
        }

        return new NoErrorResult();      
      }
    }
    #endregion

    #region Assigners
    /// <summary>
    /// Filled by the constructor; Parse looks entries up with the same key string its switch
    /// matched.
    /// </summary>
    public readonly Dictionary<string, Action<bool>> _boolAssigners;
    public readonly Dictionary<string, Action<byte>> _byteAssigners;
    public readonly Dictionary<string, Action<string>> _stringAssigners;
    public readonly Dictionary<string, Action<int>> _intAssigners;
    #endregion
  }
}
