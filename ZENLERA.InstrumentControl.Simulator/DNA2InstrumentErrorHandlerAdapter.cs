using PriviNor.ddPCR.DataDefinitions;
using PriviNor.ddPCR.Instrument.DNA2.Data;
using PriviNor.ddPCR.Shared.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using IC = Instrument;


namespace ZENLERA.InstrumentControl.Simulator
{
    /// <summary>
    /// This class adapts the DNA2 Instrument Error Handler if available by reading the error code information
    /// from the error code configuration file if available, otherwise no error code information is provided.
    /// </summary>
    public class DNA2InstrumentErrorHandlerAdapter
    {
        /// <summary>
        /// Null whenever the error code configuration file did not exist at construction time; the
        /// file is not checked again later.
        /// </summary>
        private readonly DNA2InstrumentErrorHandler m_ErrorHandler;

        /// <summary>
        /// Collects the errors codes information.
        /// </summary>
        /// <remarks><seealso cref="DNA2InstrumentErrorHandler"/> for more details</remarks>
        public Dictionary<IC.InstrumentErrorCodes, DNA2InstrumentErrorCodesInfo> AllErrorCodesInfo => m_ErrorHandler?.AllErrorCodesInfo ?? new Dictionary<IC.InstrumentErrorCodes, DNA2InstrumentErrorCodesInfo>();

        /// <summary>
        /// Constructor of DNA2InstrumentErrorHandlerAdapter class object. Creates the internal DNA2InstrumentErrorHandler instance
        /// setting the application file name and the application file data. This function uses the object <c>InternalGetReadonlyProperty</c>
        /// for getting the properties.
        /// </summary>
        /// <param name="simConfig">elements of the simConfig interface are used to form the path for the error code configuration file. <seealso cref="ISimConfiguration"/> for more details</param>
        /// <remarks><seealso cref="DNA2InstrumentErrorHandler"/> for more details about the internal variables</remarks>
        public DNA2InstrumentErrorHandlerAdapter(ISimConfiguration simConfig)
        {
            // The file is looked up in the simulator's configuration folder (SimConfigurationFolder):
            // Path "Sim" and ErrorCodeConfig "codes.json" resolve to "C:\Sim\codes.json" on Windows.
            string filePath = System.IO.Path.Combine(SimConfigurationFolder.Of(simConfig), simConfig.ErrorCodeConfig);

            // When the file is absent m_ErrorHandler stays null, and AllErrorCodesInfo then
            // returns a new empty dictionary on each read instead of throwing.
            if (File.Exists(filePath))
            {

                // To Get the Application Files Data
                m_ErrorHandler = new DNA2InstrumentErrorHandler((IApplicationFiles)DataAccessManager.GetInstance(new InternalGetReadonlyProperty()), filePath);

            }

        }

        private class InternalGetReadonlyProperty : IGetReadOnlyProperty
        {
            /// <summary>
            /// Implements IGetReadOnlyProperty that is member of DataAccessManager.
            /// </summary>
            /// <typeparam name="T">Its a generic data type</typeparam>
            /// <param name="propName">string type property name</param>
            /// <param name="t">t is left unchanged</param>
            /// <returns>Always returns true</returns>
            public Boolean GetPropertyValue<T>(string propName, ref T t)
            {
                // Every property request reports success and leaves the caller's value as it was
                // passed in.
                return true;
            }
        }
    }
}
