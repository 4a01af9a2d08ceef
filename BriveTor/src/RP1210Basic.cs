using System;
using System.Runtime.InteropServices;
using System.Text;

namespace BriveTor
{
    /// <summary>
    /// Loads an RP1210 vendor driver and binds the RP1210 API functions it exports. The API's C
    /// long parameters are 32-bit, so they are int here.
    /// </summary>
    static class RP1210Basic
    {
        public delegate short ClientConnectFunc(IntPtr hwndClient, short nDeviceID, StringBuilder fpchProtocol, int lTxBufferSize, int lRcvBufferSize, short nIsAppPacketizingIncomingMsgs);
        public delegate short ClientDisconnectFunc(short nClientID);
        public delegate short SendMessageFunc(short nClientID, byte[] fpchClientMessage, short nMessageSize, short nNotifyStatusOnTx, short nBlockOnSend);
        public delegate short ReadMessageFunc(short nClientID, byte[] fpchAPIMessage, short nBufferSize, short nBlockOnRead);
        public delegate short SendCommandFunc(short nCommandNumber, short nClientID, byte[] fpchClientCommand, short nMessageSize);
        private delegate short GetErrorMessageFunc(short errorCode, byte[] fpchDescription);

        private const short NotInitialized = (short)RP1210Adapter.RP1210ErrorCodes.ERR_DLL_NOT_INITIALIZED;

        /// <summary>
        /// Until LoadAPI binds a driver, as for an adapter that never connected and is disconnected
        /// by CanAdapterManager.Terminate, these answer ERR_DLL_NOT_INITIALIZED.
        /// </summary>
        public static ClientConnectFunc RP1210_ClientConnect;
        public static ClientDisconnectFunc RP1210_ClientDisconnect = _ => NotInitialized;
        public static SendMessageFunc RP1210_SendMessage;
        public static ReadMessageFunc RP1210_ReadMessage;
        public static SendCommandFunc RP1210_SendCommand;
        private static GetErrorMessageFunc s_getErrorMessage = (_, _) => NotInitialized;

        public static IntPtr LoadLibrary(string path)
        {
            return NativeLibrary.Load(path);
        }

        public static void FreeLibrary(IntPtr handle)
        {
            NativeLibrary.Free(handle);
        }

        /// <summary>
        /// Binds the API functions of the driver behind the handle. A missing export throws.
        /// </summary>
        public static void LoadAPI(IntPtr handle)
        {
            RP1210_ClientConnect = Bind<ClientConnectFunc>(handle, nameof(RP1210_ClientConnect));
            RP1210_ClientDisconnect = Bind<ClientDisconnectFunc>(handle, nameof(RP1210_ClientDisconnect));
            RP1210_SendMessage = Bind<SendMessageFunc>(handle, nameof(RP1210_SendMessage));
            RP1210_ReadMessage = Bind<ReadMessageFunc>(handle, nameof(RP1210_ReadMessage));
            RP1210_SendCommand = Bind<SendCommandFunc>(handle, nameof(RP1210_SendCommand));
            s_getErrorMessage = Bind<GetErrorMessageFunc>(handle, nameof(RP1210_GetErrorMessage));
        }

        /// <summary>
        /// The driver writes the text for the code into an 80-character buffer, which is appended
        /// to description. Non-zero means the driver does not know the code.
        /// </summary>
        public static short RP1210_GetErrorMessage(short errorCode, StringBuilder description)
        {
            byte[] text = new byte[80];
            short ret = s_getErrorMessage(errorCode, text);
            description.Append(Encoding.ASCII.GetString(text).Split('\0')[0]);
            return ret;
        }

        private static T Bind<T>(IntPtr handle, string name)
        {
            return Marshal.GetDelegateForFunctionPointer<T>(NativeLibrary.GetExport(handle, name));
        }
    }
}
