/*
 * Logs unhandled WCF service exceptions through NLog at error level, while leaving error handling
 * and fault creation to WCF's defaults.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using NLog;
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using Message = System.ServiceModel.Channels.Message;

namespace HIFIS.DOMAIN.Classes
{
    sealed class ErrorHandler : IErrorHandler
    {
        private static readonly Logger NLogger = LogManager.GetCurrentClassLogger();

        public bool HandleError(Exception error)
        {            
            return false;
        }

        /// <summary>
        /// The fault message is left unchanged, so the client gets whatever fault WCF would produce
        /// anyway.
        /// </summary>
        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            if (error != null)
            {
                if (NLogger.IsErrorEnabled)
                {
                    NLogger.Error(error);
                }
            }
        }
    }
}
