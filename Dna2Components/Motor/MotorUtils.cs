/*
 * Reads per-axis motion settings from JSON configuration files and turns them into the microstep
 * counts, direction bytes and homing speeds that motor commands take. It also wraps home and move
 * commands in a wait on the axis's completion events. Each lookup picks a file, a section under
 * "Services" and key names by axis, then reads and parses the whole file on every call, so nothing
 * is cached between calls. The byte from Direction, the float from HomingSpeed and the uint from
 * MmToMicroSteps match the direction, speed and steps parameters of HomeAxis and MoveAxis. Those
 * two build a fresh event set from AxisEventsSet, arm it, issue the command, and map the first
 * event or a timeout to an AxisEvents value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DotNet.Utils;
using Dna2CSharp;
using Dna2DLib;
using StepInterfaces.Exceptions;
using System.Linq;

namespace Dna2Components.Motor
{
    /// <summary>
    /// All members are static and the only fields are readonly path strings. These strings are
    /// built once when the type initialises, but they stay relative, so each File call resolves
    /// them against whatever the working directory is at that moment.
    /// </summary>
    public static class MotorUtils
    {
        /// <summary>
        /// This path is relative, so it resolves against the process's current working directory,
        /// not the assembly location. Every config path below depends on it.
        /// </summary>
        private static readonly string _folder_build = Path.Combine("..", "..", "StdConfig");

        
        /// <summary>
        /// One file serves the handler X, Y and Z axes and the TC ejector. All of them read from
        /// its "HandlerMasterService" section.
        /// </summary>
        private static readonly string _handlerXConfig = Path.Combine(_folder_build, "HandlerXAxis.json");
        /// <summary>
        /// Read only for the DG stage. Its scale, direction and homing speed all come from the
        /// "DGMaster" section.
        /// </summary>
        private static readonly string _dgLocalControllerConfig = Path.Combine(_folder_build, "DGLocalController.json");
        /// <summary>
        /// Read only for the TC lid. It uses the "TcService" section for speed, mm per step and
        /// direction, and the "Axis" section for microsteps per step.
        /// </summary>
        private static readonly string _tcLocalControllerConfig = Path.Combine(_folder_build, "TCLocalController.json");
        /// <summary>
        /// Read for both DR piston pumps through the "DRFluidicsRoutines" section. The two pumps
        /// use the same keys, so they always get identical values.
        /// </summary>
        private static readonly string _drFluidicsControllerConfig = Path.Combine(_folder_build, "DRFluidicsController.json");
        /// <summary>
        /// Read for the DR X, Y and Z axes, all from the "DRStage" section. The axes differ only by
        /// the X, Y or Z prefix on each key.
        /// </summary>
        private static readonly string _drMasterConfig = Path.Combine(_folder_build, "DRMaster.json");



        /// <summary>
        /// Generic helper method to create a set of the axis events
        /// </summary>
        public static EventSet AxisEventsSet(NodeIds nodeId)
        {
            // The set holds every event the axis can end a homing or move with: success, abort,
            // failure or a soft limit. A wait on it therefore returns on whichever of these comes
            // first.
            EventSet eventSet = new EventSet(new Event(nodeId, ServiceTypes.Axis, (byte)AxisEvents.AxisSettled));
            // Settled and homed are both in the set, so the same set serves HomeAxis and MoveAxis.
            // The set ends up with eight events: one passed to the constructor and seven added
            // here.
            eventSet.Add(new Event(nodeId, ServiceTypes.Axis, (byte)AxisEvents.AxisHomed));
            eventSet.Add(new Event(nodeId, ServiceTypes.Axis, (byte)AxisEvents.AxisAborted));
            eventSet.Add(new Event(nodeId, ServiceTypes.Axis, (byte)AxisEvents.AxisFataled));
            eventSet.Add(new Event(nodeId, ServiceTypes.Axis, (byte)AxisEvents.AxisInvalidParamerter));
            eventSet.Add(new Event(nodeId, ServiceTypes.Axis, (byte)AxisEvents.AxisTimedout));
            eventSet.Add(new Event(nodeId, ServiceTypes.Axis, (byte)AxisEvents.BumpDetected));
            eventSet.Add(new Event(nodeId, ServiceTypes.Axis, (byte)AxisEvents.CalibrationReachedLimit));

            // Each call builds a new set, so two concurrent waits on different axes, or on the
            // same axis, never share a set.
            return eventSet;
        }


        /// <summary>
        /// The method to give move distance in units mm, get mircosteps form the config file. 
        /// </summary>
        public static uint MmToMicroSteps(Axes axis, double distance)
        {
            // An axis not listed in the switch falls through and returns 0 microsteps, with no
            // error.
            uint microSteps = 0;

            // Each case reads its file from disk on every call, so a config edit takes effect on
            // the next conversion without a restart. The cost is one file read and parse for each
            // call.
            switch (axis)
            {
                case Axes.DgStage:

                    // This check is outside the try, so a missing file surfaces as
                    // FileNotFoundException rather than StepFailedException. The same holds in
                    // every case below.
                    if (!File.Exists(_dgLocalControllerConfig))
                    {
                        throw new FileNotFoundException("DG Local Controller configuration file not found.");
                    }

                    // Any failure inside the try is rethrown as StepFailedException carrying only
                    // the inner message. That covers a missing key, a section that is not an
                    // object (the "as" cast gives null), or a number that does not parse.
                    try
                    {
                        string jsonText = File.ReadAllText(_dgLocalControllerConfig);
                        // The code that follows expects nested JSON objects to come back as
                        // Dictionary<string, object>, and leaf values whose ToString text is a
                        // plain number.
                        Dictionary<string, object> jsonProperties = Formatting.JsonToDictionary(jsonText);

                        // Every file is expected to have a top-level "Services" object. The axis
                        // section is looked up inside it.
                        Dictionary<string, object> serviceProperty = jsonProperties["Services"] as Dictionary<string, object>;
                        Dictionary<string, object> dgMasterProperty = serviceProperty["DGMaster"] as Dictionary<string, object>;

                        // float.Parse with no culture argument uses the current culture, so the
                        // decimal separator it accepts depends on the machine's regional settings.
                        float mmPerStep = float.Parse(dgMasterProperty["MotionMillimeterPerStep"].ToString());
                        // int.Parse with default styles rejects text with a decimal point, so a
                        // value such as "16.0" fails here and becomes a StepFailedException.
                        int microStepsPerStep = int.Parse(dgMasterProperty["MotionMicroStepsPerStep"].ToString());

                        // The sign of the distance is dropped, because direction is passed
                        // separately to the move. The cast truncates toward zero. For example,
                        // 10.0 mm at 0.04 mm per step and 16 microsteps per step gives 250 × 16 =
                        // 4000 microsteps.
                        microSteps = (uint) ((Math.Abs(distance) / mmPerStep) * microStepsPerStep);
                    }
                    catch (Exception ex)
                    {
                        throw new StepFailedException("Converting DG stage motion from mm to micro steps", ex.Message);
                    }

                    break;

                // The DR X axis reads DRMaster.json and uses its "DRStage" section. The scale
                // there is already per microstep.
                case Axes.DrXAxis:

                    // The exception message names the axis, not the path, so the path to check
                    // comes from _drMasterConfig.
                    if (!File.Exists(_drMasterConfig))
                    {
                        throw new FileNotFoundException("DR X axis configuration file not found.");
                    }

                    try
                    {
                        string jsonText = File.ReadAllText(_drMasterConfig);
                        Dictionary<string, object> jsonProperties = Formatting.JsonToDictionary(jsonText);

                        Dictionary<string, object> serviceProperty = jsonProperties["Services"] as Dictionary<string, object>;
                        // The X, Y and Z cases all open the same "DRStage" section and differ only
                        // in the key prefix.
                        Dictionary<string, object> drMasterProperty = serviceProperty["DRStage"] as Dictionary<string, object>;

                        // The DR stage stores its scale already per microstep, so no
                        // microsteps-per-step multiplier is applied. For example, 5 mm at 0.0025
                        // mm per microstep gives 2000.
                        float mmPerStep = float.Parse(drMasterProperty["XmmPerMicroStep"].ToString());

                        // Truncation drops the fraction. For example, 1.0 mm at 0.003 mm per
                        // microstep gives 333.33, which becomes 333.
                        microSteps = (uint) (Math.Abs(distance) / mmPerStep);
                    }
                    catch (Exception ex)
                    {
                        throw new StepFailedException("Converting DR X axis motion from mm to micro steps", ex.Message);
                    }

                    break;

                // The DR Y axis follows the same path as X, using the "YmmPerMicroStep" key.
                case Axes.DrYAxis:

                    if (!File.Exists(_drMasterConfig))
                    {
                        throw new FileNotFoundException("DR Y axis configuration file not found.");
                    }

                    try
                    {
                        string jsonText = File.ReadAllText(_drMasterConfig);
                        Dictionary<string, object> jsonProperties = Formatting.JsonToDictionary(jsonText);

                        Dictionary<string, object> serviceProperty = jsonProperties["Services"] as Dictionary<string, object>;
                        Dictionary<string, object> drMasterProperty = serviceProperty["DRStage"] as Dictionary<string, object>;

                        float mmPerStep = float.Parse(drMasterProperty["YmmPerMicroStep"].ToString());

                        // For example, 2.5 mm at 0.005 mm per microstep gives exactly 500.
                        microSteps = (uint) (Math.Abs(distance) / mmPerStep);
                    }
                    catch (Exception ex)
                    {
                        throw new StepFailedException("Converting DR Y axis motion from mm to micro steps", ex.Message);
                    }

                    break;

                // The DR Z axis follows the same path as X and Y, using the "ZmmPerMicroStep" key.
                case Axes.DrZAxis:

                    if (!File.Exists(_drMasterConfig))
                    {
                        throw new FileNotFoundException("DR Z axis configuration file not found.");
                    }

                    try
                    {
                        string jsonText = File.ReadAllText(_drMasterConfig);
                        Dictionary<string, object> jsonProperties = Formatting.JsonToDictionary(jsonText);

                        Dictionary<string, object> serviceProperty = jsonProperties["Services"] as Dictionary<string, object>;
                        Dictionary<string, object> drMasterProperty = serviceProperty["DRStage"] as Dictionary<string, object>;

                        float mmPerStep = float.Parse(drMasterProperty["ZmmPerMicroStep"].ToString());

                        // The distance sign is dropped here too, so the Z move direction must come
                        // from Direction or from the caller.
                        microSteps = (uint) (Math.Abs(distance) / mmPerStep);
                    }
                    catch (Exception ex)
                    {
                        throw new StepFailedException("Converting DR Z axis motion from mm to micro steps", ex.Message);
                    }

                    break;


                // The handler axes use a two-factor scale: millimetres per full step, then
                // microsteps per step. This matches the DG stage rather than the DR stage.
                case Axes.HandlerXAxis:

                    if (!File.Exists(_handlerXConfig))
                    {
                        throw new FileNotFoundException("Handler X axis configuration file not found.");
                    }

                    try
                    {
                        string jsonText = File.ReadAllText(_handlerXConfig);
                        Dictionary<string, object> jsonProperties = Formatting.JsonToDictionary(jsonText);

                        Dictionary<string, object> serviceProperty = jsonProperties["Services"] as Dictionary<string, object>;
                        Dictionary<string, object> dgMasterProperty = serviceProperty["HandlerMasterService"] as Dictionary<string, object>;

                        // Keys in the handler section carry an AXIS_X_, AXIS_Y_, AXIS_Z_ or
                        // AXIS_EJECTOR_ prefix, followed by the same suffix for each axis.
                        float mmPerStep = float.Parse(dgMasterProperty["AXIS_X_MilliMetersPerStep"].ToString());
                        int microStepsPerStep = int.Parse(dgMasterProperty["AXIS_X_MicroStepsPerStep"].ToString());

                        // Same conversion as the DG stage, written without parentheses.
                        // Left-to-right evaluation still divides first, then multiplies.
                        microSteps = (uint) (Math.Abs(distance) / mmPerStep * microStepsPerStep);
                    }
                    catch (Exception ex)
                    {
                        // The context text names the axis. With only the inner message kept, this
                        // text is what tells failures from different axes apart.
                        throw new StepFailedException("Converting handler X axis motion from mm to micro steps", ex.Message);
                    }

                    break;

                case Axes.HandlerYAxis:

                    // The handler Y axis reads the same file as X, but takes its own AXIS_Y_ keys.
                    if (!File.Exists(_handlerXConfig))
                    {
                        throw new FileNotFoundException("Handler Y axis configuration file not found.");
                    }

                    try
                    {
                        string jsonText = File.ReadAllText(_handlerXConfig);
                        Dictionary<string, object> jsonProperties = Formatting.JsonToDictionary(jsonText);

                        Dictionary<string, object> serviceProperty = jsonProperties["Services"] as Dictionary<string, object>;
                        Dictionary<string, object> dgMasterProperty = serviceProperty["HandlerMasterService"] as Dictionary<string, object>;

                        float mmPerStep = float.Parse(dgMasterProperty["AXIS_Y_MilliMetersPerStep"].ToString());
                        int microStepsPerStep = int.Parse(dgMasterProperty["AXIS_Y_MicroStepsPerStep"].ToString());

                        // For example, 12 mm at 0.1 mm per step and 8 microsteps per step gives
                        // 120 × 8 = 960.
                        microSteps = (uint) (Math.Abs(distance) / mmPerStep * microStepsPerStep);
                    }
                    catch (Exception ex)
                    {
                        throw new StepFailedException("Converting handler Y axis motion from mm to micro steps", ex.Message);
                    }

                    break;

                // The handler Z axis follows the same path, using the AXIS_Z_ keys from the shared
                // handler section.
                case Axes.HandlerZAxis:

                    if (!File.Exists(_handlerXConfig))
                    {
                        throw new FileNotFoundException("Handler Z axis configuration file not found.");
                    }

                    try
                    {
                        string jsonText = File.ReadAllText(_handlerXConfig);
                        Dictionary<string, object> jsonProperties = Formatting.JsonToDictionary(jsonText);

                        Dictionary<string, object> serviceProperty = jsonProperties["Services"] as Dictionary<string, object>;
                        Dictionary<string, object> dgMasterProperty = serviceProperty["HandlerMasterService"] as Dictionary<string, object>;

                        float mmPerStep = float.Parse(dgMasterProperty["AXIS_Z_MilliMetersPerStep"].ToString());
                        int microStepsPerStep = int.Parse(dgMasterProperty["AXIS_Z_MicroStepsPerStep"].ToString());

                        // For example, 0.55 mm at 0.2 mm per step and 16 microsteps per step gives
                        // 2.75 × 16 = 44.
                        microSteps = (uint) (Math.Abs(distance) / mmPerStep * microStepsPerStep);
                    }
                    catch (Exception ex)
                    {
                        throw new StepFailedException("Converting handler Z axis motion from mm to micro steps", ex.Message);
                    }

                    break;


                // Both pumps share one scale. Here the "distance" is a volume in microlitres, and
                // the factor is microlitres per microstep. For example, 50 µL at 0.5 µL per
                // microstep gives 100 microsteps.
                case Axes.DrPistonPump1:
                case Axes.DrPistonPump2:

                    // One fluidics file and one key serve both pumps, so the pumps cannot be given
                    // different volume scales through this code.
                    if (!File.Exists(_drFluidicsControllerConfig))
                    {
                        throw new FileNotFoundException("DR Fluidics Controller configuration file not found.");
                    }

                    try
                    {
                        string jsonText = File.ReadAllText(_drFluidicsControllerConfig);
                        Dictionary<string, object> jsonProperties = Formatting.JsonToDictionary(jsonText);

                        Dictionary<string, object> serviceProperty = jsonProperties["Services"] as Dictionary<string, object>;
                        Dictionary<string, object> dgMasterProperty = serviceProperty["DRFluidicsRoutines"] as Dictionary<string, object>;

                        float mmPerStep = float.Parse(dgMasterProperty["MicroLiterPerMicroStep"].ToString());

                        // Fractions are truncated. For example, 50.3 µL at 0.5 µL per microstep
                        // gives 100.6, which becomes 100.
                        microSteps = (uint) (Math.Abs(distance) / mmPerStep);
                    }
                    catch (Exception ex)
                    {
                        throw new StepFailedException("Converting DR piston pump motion from mm to micro steps", ex.Message);
                    }

                    break;


                case Axes.TcEjector:

                    // The ejector's settings live in the handler file, not the TC controller file.
                    if (!File.Exists(_handlerXConfig))
                    {
                        throw new FileNotFoundException("Handler X axis configuration file not found.");
                    }

                    try
                    {
                        string jsonText = File.ReadAllText(_handlerXConfig);
                        Dictionary<string, object> jsonProperties = Formatting.JsonToDictionary(jsonText);

                        Dictionary<string, object> serviceProperty = jsonProperties["Services"] as Dictionary<string, object>;
                        Dictionary<string, object> dgMasterProperty = serviceProperty["HandlerMasterService"] as Dictionary<string, object>;

                        // The ejector uses the same two-factor scale as the handler axes, with the
                        // AXIS_EJECTOR_ keys.
                        float mmPerStep = float.Parse(dgMasterProperty["AXIS_EJECTOR_MilliMetersPerStep"].ToString());
                        int microStepsPerStep = int.Parse(dgMasterProperty["AXIS_EJECTOR_MicroStepsPerStep"].ToString());

                        // For example, 3 mm at 0.05 mm per step and 4 microsteps per step gives 60
                        // × 4 = 240.
                        microSteps = (uint) (Math.Abs(distance) / mmPerStep * microStepsPerStep);
                    }
                    catch (Exception ex)
                    {
                        throw new StepFailedException("Converting TC Ejector motion from mm to micro steps", ex.Message);
                    }

                    break;

                // This is the only case that needs two sections. Both must exist under "Services",
                // or the lookup fails inside the try.
                case Axes.TcLid:

                    if (!File.Exists(_tcLocalControllerConfig))
                    {
                        throw new FileNotFoundException("TC Local Controller configuration file not found.");
                    }

                    try
                    {
                        string jsonText = File.ReadAllText(_tcLocalControllerConfig);
                        Dictionary<string, object> jsonProperties = Formatting.JsonToDictionary(jsonText);

                        Dictionary<string, object> serviceProperty = jsonProperties["Services"] as Dictionary<string, object>;
                        // The TC lid splits its scale across two sections. The mm per step comes
                        // from "TcService" and the microsteps per step from "Axis". The variable
                        // is reused for the second section.
                        Dictionary<string, object> tcServiceProperty = serviceProperty["TcService"] as Dictionary<string, object>;
                        // The key is "MmPerStep", not the handler-style name, and it is read from
                        // the "TcService" section.
                        float mmPerStep = float.Parse(tcServiceProperty["MmPerStep"].ToString());
                        tcServiceProperty = serviceProperty["Axis"] as Dictionary<string, object>;
                        // In this section the key is spelled "MicroStepPerStep", singular, unlike
                        // the other files' "MicroStepsPerStep".
                        int microStepsPerStep = int.Parse(tcServiceProperty["MicroStepPerStep"].ToString());

                        // For example, 8 mm at 0.02 mm per step and 32 microsteps per step gives
                        // 400 × 32 = 12800.
                        microSteps = (uint) (Math.Abs(distance) / mmPerStep * microStepsPerStep);
                    }
                    catch (Exception ex)
                    {
                        throw new StepFailedException("Converting TC lid motion from mm to micro steps", ex.Message);
                    }

                    break;
            }

            // A result of 0 comes from an unlisted axis or from a distance below one microstep.
            // For example, 0.001 mm at 0.04 mm per step and 16 microsteps per step gives 0.4,
            // which truncates to 0. Callers cannot tell these two cases apart.
            return microSteps;
        }



        /// <summary>
        /// Get the move direction of stage from config file.
        /// </summary>
        public static byte Direction(Axes axis)
        {
            // Direction is read as a single byte. A value outside 0–255 or a non-integer fails
            // byte.Parse and becomes a StepFailedException.
            byte dir = 0;

            // These stay empty when the axis has no case. Each case must set all three, or the
            // lookup below uses an empty key or section.
            string filePath = "";
            string serviceAxis = "";
            string directionVarName = "";

            // Each case only chooses the file, section and key. The read itself is shared below.
            switch (axis)
            {
                // The DG stage direction key sits in the same "DGMaster" section as its scale.
                case Axes.DgStage:
                    filePath = _dgLocalControllerConfig;
                    serviceAxis = "DGMaster";
                    directionVarName = "MotionDirectionOutOfFlag";
                    break;

                // The DR axes share a file and section, and each has its own direction key, so X,
                // Y and Z can point different ways.
                case Axes.DrXAxis:
                    filePath = _drMasterConfig;
                    serviceAxis = "DRStage";
                    directionVarName = "XDirOutOfFlag";
                    break;

                case Axes.DrYAxis:
                    filePath = _drMasterConfig;
                    serviceAxis = "DRStage";
                    directionVarName = "YDirOutOfFlag";
                    break;

                case Axes.DrZAxis:
                    filePath = _drMasterConfig;
                    serviceAxis = "DRStage";
                    directionVarName = "ZDirOutOfFlag";
                    break;

                // The handler axes read their direction keys from "HandlerMasterService", with the
                // same prefix scheme as their scale keys.
                case Axes.HandlerXAxis:
                    filePath = _handlerXConfig;
                    serviceAxis = "HandlerMasterService";
                    directionVarName = "AXIS_X_DirectionOutOfFlag";
                    break;

                case Axes.HandlerYAxis:
                    filePath = _handlerXConfig;
                    serviceAxis = "HandlerMasterService";
                    directionVarName = "AXIS_Y_DirectionOutOfFlag";
                    break;

                case Axes.HandlerZAxis:
                    filePath = _handlerXConfig;
                    serviceAxis = "HandlerMasterService";
                    directionVarName = "AXIS_Z_DirectionOutOfFlag";
                    break;

                // Both pumps read one key, so they always get the same direction byte.
                case Axes.DrPistonPump1:
                case Axes.DrPistonPump2:
                    filePath = _drFluidicsControllerConfig;
                    serviceAxis = "DRFluidicsRoutines";
                    directionVarName = "PistonPumpDirOutOfFlag";
                    break;

                // As with its scale, the ejector's direction comes from the handler file rather
                // than the TC controller file.
                case Axes.TcEjector:

                    filePath = _handlerXConfig;
                    serviceAxis = "HandlerMasterService";
                    directionVarName = "AXIS_EJECTOR_DirectionOutOfFlag";

                    break;

                // The lid reads its direction from "TcService" only. The "Axis" section used for
                // its microstep count plays no part here.
                case Axes.TcLid:
                    filePath = _tcLocalControllerConfig;
                    serviceAxis = "TcService";
                    directionVarName = "DirectionToMoveOutOfFlag";
                    break;
            }

            // For an axis with no case, filePath stays empty. File.Exists then returns false, so
            // the call throws FileNotFoundException naming no file.
            if (!File.Exists(filePath))
            {
                // The message includes the path that was checked, unlike the per-axis messages in
                // the other methods.
                throw new FileNotFoundException("Configuration file " + filePath + " not found.");
            }

            try
            {
                // As in MmToMicroSteps, the whole file is read and parsed on each call.
                string jsonText = File.ReadAllText(filePath);
                Dictionary<string, object> jsonProperties = Formatting.JsonToDictionary(jsonText);

                Dictionary<string, object> serviceProperty = jsonProperties["Services"] as Dictionary<string, object>;
                // An unknown section name raises KeyNotFoundException, and a non-object section
                // makes the next index throw on null. Both end in the catch below.
                Dictionary<string, object> serviceAxisProperty = serviceProperty[serviceAxis] as Dictionary<string, object>;

                // The byte is returned as stored, with no mapping, so its meaning is whatever the
                // axis's Home or Position command gives to that value.
                dir = byte.Parse(serviceAxisProperty[directionVarName].ToString());
            }
            catch (Exception ex)
            {
                // The context text is the same for every axis, so only the inner message shows
                // which key or section failed.
                throw new StepFailedException("determine the direction of motion", ex.Message);
            }

            // For an axis that hit no case, this line is never reached, because the File.Exists
            // check throws first.
            return dir;
        }



        /// <summary>
        /// Get the homing speed of stage from config file. 
        /// </summary>
        public static float HomingSpeed(Axes axis)
        {
            // An axis not in the switch returns a homing speed of 0.
            float speedInMicroSteps = 0;

            // Each case returns microsteps per second and keeps the fraction, because the float is
            // returned without the uint cast used by MmToMicroSteps.
            switch (axis)
            {
                // The DG stage reads three keys from "DGMaster": speed, mm per step and microsteps
                // per step. If any of them fails to parse, no speed is produced.
                case Axes.DgStage:
                    if (!File.Exists(_dgLocalControllerConfig))
                    {
                        throw new FileNotFoundException("DG Local Controller configuration file not found.");
                    }

                    try
                    {
                        string jsonText = File.ReadAllText(_dgLocalControllerConfig);
                        Dictionary<string, object> jsonProperties = Formatting.JsonToDictionary(jsonText);

                        Dictionary<string, object> serviceProperty = jsonProperties["Services"] as Dictionary<string, object>;
                        Dictionary<string, object> dgMasterProperty = serviceProperty["DGMaster"] as Dictionary<string, object>;

                        // The speed key is "MotionHomingSpeed" and is used as mm per second in the
                        // formula below.
                        float homingSpeedMmPerSec = float.Parse(dgMasterProperty["MotionHomingSpeed"].ToString());
                        float mmPerStep = float.Parse(dgMasterProperty["MotionMillimeterPerStep"].ToString());
                        int microStepsPerStep = int.Parse(dgMasterProperty["MotionMicroStepsPerStep"].ToString());

                        // The result is in microsteps per second. For example, 5 mm/s at 0.04 mm
                        // per step and 16 microsteps per step gives 125 × 16 = 2000.
                        speedInMicroSteps = (homingSpeedMmPerSec / mmPerStep) * microStepsPerStep;
                    }
                    catch (Exception ex)
                    {
                        throw new StepFailedException("finding the DG stage homing speed", ex.Message);
                    }

                    break;

                // The lid's speed and mm per step come from "TcService". Only the microstep count
                // comes from "Axis".
                case Axes.TcLid:

                    if (!File.Exists(_tcLocalControllerConfig))
                    {
                        throw new FileNotFoundException("TC Local Controller configuration file not found.");
                    }

                    try
                    {
                        string jsonText = File.ReadAllText(_tcLocalControllerConfig);
                        Dictionary<string, object> jsonProperties = Formatting.JsonToDictionary(jsonText);

                        Dictionary<string, object> serviceProperty = jsonProperties["Services"] as Dictionary<string, object>;
                        Dictionary<string, object> tcServiceProperty = serviceProperty["TcService"] as Dictionary<string, object>;
                        // If this key parses but the "Axis" section is absent, the method still
                        // throws, because all three values are needed.
                        float homingSpeedMmPerSec = float.Parse(tcServiceProperty["HomingSpeed"].ToString());
                        float mmPerStep = float.Parse(tcServiceProperty["MmPerStep"].ToString());
                        // As in MmToMicroSteps, the lid's microsteps per step come from the "Axis"
                        // section, while the speed and mm per step come from "TcService".
                        tcServiceProperty = serviceProperty["Axis"] as Dictionary<string, object>;
                        int microStepsPerStep = int.Parse(tcServiceProperty["MicroStepPerStep"].ToString());

                        speedInMicroSteps = (homingSpeedMmPerSec / mmPerStep) * microStepsPerStep;
                    }
                    catch (Exception ex)
                    {
                        throw new StepFailedException("finding the TC Lid homing speed", ex.Message);
                    }

                    break;

                // The ejector's homing speed, like its scale, lives in the handler section under
                // AXIS_EJECTOR_ keys.
                case Axes.TcEjector:

                    if (!File.Exists(_handlerXConfig))
                    {
                        throw new FileNotFoundException("Handler X axis configuration file not found.");
                    }

                    try
                    {
                        string jsonText = File.ReadAllText(_handlerXConfig);
                        Dictionary<string, object> jsonProperties = Formatting.JsonToDictionary(jsonText);

                        Dictionary<string, object> serviceProperty = jsonProperties["Services"] as Dictionary<string, object>;
                        Dictionary<string, object> handlerMasterProerpty = serviceProperty["HandlerMasterService"] as Dictionary<string, object>;

                        float homingSpeedMmPerSec = float.Parse(handlerMasterProerpty["AXIS_EJECTOR_HomeSpeedMillimetersPerSecond"].ToString());
                        float mmPerStep = float.Parse(handlerMasterProerpty["AXIS_EJECTOR_MilliMetersPerStep"].ToString());
                        int microStepsPerStep = int.Parse(handlerMasterProerpty["AXIS_EJECTOR_MicroStepsPerStep"].ToString());

                        // For example, 3 mm/s at 0.01 mm per step and 8 microsteps per step gives
                        // 300 × 8 = 2400.
                        speedInMicroSteps = (homingSpeedMmPerSec / mmPerStep) * microStepsPerStep;
                    }
                    catch (Exception ex)
                    {
                        throw new StepFailedException("finding the TC ejector homing speed", ex.Message);
                    }

                    break;


                // Both pumps share the speed and scale keys, so they always home at the same rate.
                case Axes.DrPistonPump1:
                case Axes.DrPistonPump2:

                    if (!File.Exists(_drFluidicsControllerConfig))
                    {
                        throw new FileNotFoundException("DR Fluidics Controller configuration file not found.");
                    }

                    try
                    {
                        string jsonText = File.ReadAllText(_drFluidicsControllerConfig);
                        Dictionary<string, object> jsonProperties = Formatting.JsonToDictionary(jsonText);

                        Dictionary<string, object> serviceProperty = jsonProperties["Services"] as Dictionary<string, object>;
                        Dictionary<string, object> dgMasterProperty = serviceProperty["DRFluidicsRoutines"] as Dictionary<string, object>;

                        // The speed key is in microlitres per minute, so the division by 60 below
                        // is required to match the per-second results of the other cases.
                        float homingSpeedMmPerSec = float.Parse(dgMasterProperty["PistonPumpHomeSpeedMicroLiterPerMin"].ToString());
                        float mmPerStep = float.Parse(dgMasterProperty["MicroLiterPerMicroStep"].ToString());

                        // The pump speed is configured per minute. Dividing by 60 yields
                        // microsteps per second, matching the other axes. For example, 600 µL/min
                        // at 0.5 µL per microstep gives 1200 per minute, or 20 per second.
                        speedInMicroSteps = (homingSpeedMmPerSec / mmPerStep) / 60;
                    }
                    catch (Exception ex)
                    {
                        throw new StepFailedException("finding the DR piston pump homing speed", ex.Message);
                    }

                    break;


                // The DR stage speed keys are "XAxisHomeSpeed", "YAxisHomeSpeed" and
                // "ZAxisHomeSpeed". Each is paired with the matching per-microstep scale key.
                case Axes.DrXAxis:

                    if (!File.Exists(_drMasterConfig))
                    {
                        throw new FileNotFoundException("DR X axis configuration file not found.");
                    }

                    try
                    {
                        string jsonText = File.ReadAllText(_drMasterConfig);
                        Dictionary<string, object> jsonProperties = Formatting.JsonToDictionary(jsonText);

                        Dictionary<string, object> serviceProperty = jsonProperties["Services"] as Dictionary<string, object>;
                        Dictionary<string, object> dgMasterProperty = serviceProperty["DRStage"] as Dictionary<string, object>;

                        // Unlike the handler keys, this key name carries no unit. The formula
                        // treats it as mm per second.
                        float speedInMmPerSec = float.Parse(dgMasterProperty["XAxisHomeSpeed"].ToString());
                        float mmPerStep = float.Parse(dgMasterProperty["XmmPerMicroStep"].ToString());

                        // The DR scale is already per microstep, so the speed needs no further
                        // multiplier. For example, 2 mm/s at 0.0025 mm per microstep gives 800.
                        speedInMicroSteps = speedInMmPerSec / mmPerStep;
                    }
                    catch (Exception ex)
                    {
                        throw new StepFailedException("finding the DR X axis homing speed", ex.Message);
                    }

                    break;

                // The DR Y axis uses the same single-factor formula as X, with the Y keys.
                case Axes.DrYAxis:

                    if (!File.Exists(_drMasterConfig))
                    {
                        throw new FileNotFoundException("DR Y axis configuration file not found.");
                    }

                    try
                    {
                        string jsonText = File.ReadAllText(_drMasterConfig);
                        Dictionary<string, object> jsonProperties = Formatting.JsonToDictionary(jsonText);

                        Dictionary<string, object> serviceProperty = jsonProperties["Services"] as Dictionary<string, object>;
                        Dictionary<string, object> dgMasterProperty = serviceProperty["DRStage"] as Dictionary<string, object>;

                        float speedInMmPerSec = float.Parse(dgMasterProperty["YAxisHomeSpeed"].ToString());
                        float mmPerStep = float.Parse(dgMasterProperty["YmmPerMicroStep"].ToString());

                        speedInMicroSteps = speedInMmPerSec / mmPerStep;
                    }
                    catch (Exception ex)
                    {
                        throw new StepFailedException("finding the DR Y axis homing speed", ex.Message);
                    }

                    break;

                // The DR Z axis uses the same single-factor formula as X, with the Z keys.
                case Axes.DrZAxis:

                    if (!File.Exists(_drMasterConfig))
                    {
                        throw new FileNotFoundException("DR Z axis configuration file not found.");
                    }

                    try
                    {
                        string jsonText = File.ReadAllText(_drMasterConfig);
                        Dictionary<string, object> jsonProperties = Formatting.JsonToDictionary(jsonText);

                        Dictionary<string, object> serviceProperty = jsonProperties["Services"] as Dictionary<string, object>;
                        Dictionary<string, object> dgMasterProperty = serviceProperty["DRStage"] as Dictionary<string, object>;

                        float speedInMmPerSec = float.Parse(dgMasterProperty["ZAxisHomeSpeed"].ToString());
                        float mmPerStep = float.Parse(dgMasterProperty["ZmmPerMicroStep"].ToString());

                        // For example, 1.5 mm/s at 0.004 mm per microstep gives 375.
                        speedInMicroSteps = speedInMmPerSec / mmPerStep;
                    }
                    catch (Exception ex)
                    {
                        throw new StepFailedException("finding the DR Z axis homing speed", ex.Message);
                    }

                    break;


                // The handler axes use the two-factor formula, as the DG stage and ejector do.
                case Axes.HandlerXAxis:

                    if (!File.Exists(_handlerXConfig))
                    {
                        throw new FileNotFoundException("Handler X axis configuration file not found.");
                    }

                    try
                    {
                        string jsonText = File.ReadAllText(_handlerXConfig);
                        Dictionary<string, object> jsonProperties = Formatting.JsonToDictionary(jsonText);

                        Dictionary<string, object> serviceProperty = jsonProperties["Services"] as Dictionary<string, object>;
                        Dictionary<string, object> dgMasterProperty = serviceProperty["HandlerMasterService"] as Dictionary<string, object>;

                        // The key "AXIS_X_HomeSpeedMillimetersPerSecond" states its unit in its
                        // name, which matches the formula's use as mm per second.
                        float homingSpeedMmPerSec = float.Parse(dgMasterProperty["AXIS_X_HomeSpeedMillimetersPerSecond"].ToString());
                        float mmPerStep = float.Parse(dgMasterProperty["AXIS_X_MilliMetersPerStep"].ToString());
                        int microStepsPerStep = int.Parse(dgMasterProperty["AXIS_X_MicroStepsPerStep"].ToString());

                        // For example, 10 mm/s at 0.05 mm per step and 16 microsteps per step
                        // gives 200 × 16 = 3200.
                        speedInMicroSteps = (homingSpeedMmPerSec / mmPerStep) * microStepsPerStep;
                    }
                    catch (Exception ex)
                    {
                        throw new StepFailedException("finding the Handler X axis homing speed", ex.Message);
                    }

                    break;

                // The handler Y axis uses the AXIS_Y_ keys from the same section as X.
                case Axes.HandlerYAxis:

                    if (!File.Exists(_handlerXConfig))
                    {
                        throw new FileNotFoundException("Handler X axis configuration file not found.");
                    }

                    try
                    {
                        string jsonText = File.ReadAllText(_handlerXConfig);
                        Dictionary<string, object> jsonProperties = Formatting.JsonToDictionary(jsonText);

                        Dictionary<string, object> serviceProperty = jsonProperties["Services"] as Dictionary<string, object>;
                        Dictionary<string, object> dgMasterProperty = serviceProperty["HandlerMasterService"] as Dictionary<string, object>;

                        float homingSpeedMmPerSec = float.Parse(dgMasterProperty["AXIS_Y_HomeSpeedMillimetersPerSecond"].ToString());
                        float mmPerStep = float.Parse(dgMasterProperty["AXIS_Y_MilliMetersPerStep"].ToString());
                        int microStepsPerStep = int.Parse(dgMasterProperty["AXIS_Y_MicroStepsPerStep"].ToString());

                        speedInMicroSteps = (homingSpeedMmPerSec / mmPerStep) * microStepsPerStep;
                    }
                    catch (Exception ex)
                    {
                        throw new StepFailedException("finding the Handler Y axis homing speed", ex.Message);
                    }

                    break;

                // The handler Z axis uses the AXIS_Z_ keys from the same section as X and Y.
                case Axes.HandlerZAxis:

                    if (!File.Exists(_handlerXConfig))
                    {
                        throw new FileNotFoundException("Handler X axis configuration file not found.");
                    }

                    try
                    {
                        string jsonText = File.ReadAllText(_handlerXConfig);
                        Dictionary<string, object> jsonProperties = Formatting.JsonToDictionary(jsonText);

                        Dictionary<string, object> serviceProperty = jsonProperties["Services"] as Dictionary<string, object>;
                        Dictionary<string, object> dgMasterProperty = serviceProperty["HandlerMasterService"] as Dictionary<string, object>;

                        float homingSpeedMmPerSec = float.Parse(dgMasterProperty["AXIS_Z_HomeSpeedMillimetersPerSecond"].ToString());
                        float mmPerStep = float.Parse(dgMasterProperty["AXIS_Z_MilliMetersPerStep"].ToString());
                        int microStepsPerStep = int.Parse(dgMasterProperty["AXIS_Z_MicroStepsPerStep"].ToString());

                        // A zero mm per step does not throw here, because float division by zero
                        // gives infinity rather than an exception.
                        speedInMicroSteps = (homingSpeedMmPerSec / mmPerStep) * microStepsPerStep;
                    }
                    catch (Exception ex)
                    {
                        throw new StepFailedException("finding the Handler Z axis homing speed", ex.Message);
                    }

                    break;

            }

            // A fractional speed passes through unchanged. For example, 615 µL/min at 0.5 µL per
            // microstep gives 1230 per minute, or 20.5 per second.
            return speedInMicroSteps;
        }




        /// <summary>
        /// Simple HomeAxis call with WaitFor option
        /// </summary>
        public static AxisEvents HomeAxis(NodeIds nodeId, Axis axis, byte direction, float speed, uint timeout, string stepDesc)
        {
            // Watch for these events from the node
            EventSet ev = AxisEventsSet(nodeId);

            // Activate a wait for 1 event from the set....
            ev.Activate(EventSet.WaitTypes.Any);

            // The event set must be activated before the command is issued. Otherwise a completion
            // raised quickly by the node could be missed and the wait would run to its timeout.
            axis.Home(direction, speed);

            // The wait returns false when none of the set's events arrives within the timeout.
            var ret = ev.Wait(timeout);
            // The event set listens on nodeId while the command goes to axis. Both must refer to
            // the same node, or the wait never sees the command's result and ends by timeout.
            if (!ret)
            {
                // On timeout, the handler X and Y nodes report AxisFataled and every other node
                // reports AxisTimedout. For those two handler axes, a caller therefore cannot tell
                // a timeout from a reported failure.
                if (nodeId == NodeIds.HandlerYAxis || nodeId == NodeIds.HandlerXAxis)
                {
                    return AxisEvents.AxisFataled;
                }
                else
                {
                    // AxisTimedout here comes from the local wait expiring, not from an event sent
                    // by the node, although the node can also send that same event.
                    return AxisEvents.AxisTimedout;
                }
            }
            else
            {
                // Only the first triggered event is reported. Its numeric EventId is cast directly
                // to AxisEvents, so the two enumerations must keep matching values.
                return (AxisEvents) ev.EventsTriggered[0].EventId;
            }
        }




        /// <summary>
        /// Simple MoveAxis call with WaitFor option
        /// </summary>
        public static AxisEvents MoveAxis(NodeIds nodeId, Axis axis, byte direction, uint steps, uint timeout, string stepDesc)
        {
            // Watch for these events from the node
            EventSet ev = AxisEventsSet(nodeId);

            // Activate a wait for 1 event from the set....
            ev.Activate(EventSet.WaitTypes.Any);

            // As with homing, the wait is armed before the move is commanded. Steps is an unsigned
            // count, and direction comes separately.
            axis.Position(direction, steps);
            // The same timeout value and the same mapping of events to results as HomeAxis apply
            // to this wait.
            var ret = ev.Wait(timeout);
            if (!ret)
            {
                // As in HomeAxis, a timeout on the handler X or Y node is reported as AxisFataled
                // rather than AxisTimedout.
                if (nodeId == NodeIds.HandlerYAxis || nodeId == NodeIds.HandlerXAxis)
                {
                    return AxisEvents.AxisFataled;
                }
                else
                {
                    return AxisEvents.AxisTimedout;
                }
            }
            else
            {
                // The first event received decides the result. A soft-limit or failure event is
                // returned as-is for the caller to handle.
                return (AxisEvents) ev.EventsTriggered[0].EventId;
            }
        }

    }
}
