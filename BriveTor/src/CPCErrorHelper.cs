/*
 * Maps a negative CPC status code to a text description held in a fixed table that is indexed by
 * the code's absolute value. decodeError is the only way in. Any zero or positive code maps to the
 * first entry. A negative code inside the table maps directly to its own slot, and a negative code
 * beyond the table maps to the last entry. Gaps in the code numbering are filled with placeholder
 * entries, so each defined code keeps the slot equal to its absolute value.
 */
using System;

namespace BriveTor
{
    /// <summary>
    /// The table has 59 entries, indices 0 to 58, so codes -1 to -58 index it directly. Placeholder
    /// entries fill slots such as 17 to 19 and 24 to 29, which have no code of their own but keep
    /// the later codes aligned.
    /// </summary>
    internal static class CPCErrorHelper
    {
        #region Public methods
        /// <summary>
        /// Helper function to get the error description using its number
        /// </summary>
        /// <param name="error">An integer with a valid CPC error code</param>
        public static String decodeError(int error)
        {
            // Math.Abs throws OverflowException for int.MinValue, so that one input fails here
            // before any of the range checks are reached.
            int abs_error = Math.Abs(error);
            // Example: -2 gives index 2, the channel-already-open text, and -58 reaches the last
            // slot directly. Codes -59 or -1000 lie past the table and fall back to that same last
            // entry, an unknown-error text. Zero and every positive code are reported as success.
            if (error >= 0)   // Error code is not an actual error
                return errors[0];
            else if (abs_error >= errors.Length)  // Error code does not exist
                return errors[errors.Length - 1];
            else   // Return meaningfull error code
                return errors[abs_error];
        }


        /// <summary>
        /// Description of each error code defined in CPC.DLL
        /// </summary>
        private static String[] errors = 
		{
            "SUCCESS",
            "CPC_ERR_NO_FREE_CHANNEL -> no more free space within the channel array",
            "CPC_ERR_CHANNEL_ALREADY_OPEN -> the channel is already open",
            "CPC_ERR_CHANNEL_NOT_ACTIVE -> access to a channel not active failed",
            "CPC_ERR_NO_DRIVER_PRESENT -> no driver at the location searched by the library",
            "CPC_ERR_NO_INIFILE_PRESENT -> the library could not find the inifile",
            "CPC_ERR_WRONG_PARAMETERS -> wrong parameters in the inifile",
            "CPC_ERR_NO_INTERFACE_PRESENT -> the specified interface is not connected",
            "CPC_ERR_NO_MATCHING_CHANNEL -> the driver could not find a matching channel",
            "CPC_ERR_NO_BUFFER_AVAILABLE -> the driver could not allocate buffer for messages",
            "CPC_ERR_NO_INTERRUPT -> the requested interrupt could not be virtualized",
            "CPC_ERR_NO_MATCHING_INTERFACE -> no interface type related to this channel was found",
            "CPC_ERR_NO_RESOURCES -> the requested resources could not be claimed",
            "CPC_ERR_SOCKET -> error concerning TCP sockets",
            "CPC_ERR_WRONG_CONTROLLER_TYPE -> wrong CAN controller type within initialization",
            "CPC_ERR_NO_RESET_MODE -> the controller could not be set into reset mode",
            "CPC_ERR_NO_CAN_ACCESS -> the CAN controller could not be accessed",

            "Not defined",
            "Not defined",
            "Not defined",

            "CPC_ERR_CAN_WRONG_ID -> the provided CAN id is too big",
            "CPC_ERR_CAN_WRONG_LENGTH -> the provided CAN length is too long",
            "CPC_ERR_CAN_NO_TRANSMIT_BUF -> the transmit buffer was occupied",
            "CPC_ERR_CAN_TRANSMIT_TIMEOUT -> the message could not be sent within a specified time",
            
            "Not defined",
            "Not defined",
            "Not defined",
            "Not defined",
            "Not defined",
            "Not defined",

            "CPC_ERR_SERVICE_NOT_SUPPORTED -> the requested service is not supported by the interface",
            "CPC_ERR_IO_TRANSFER -> a transmission error down to the driver occurred",
            "CPC_ERR_TRANSMISSION_FAILED -> a transmission error down to the interface occurred",
            "CPC_ERR_TRANSMISSION_TIMEOUT -> a timeout occurred within transmission to the interface",
            "Not defined",

            "CPC_ERR_OP_SYS_NOT_SUPPORTED -> the operating system is not supported",
            "Not defined",
            "Not defined",
            "Not defined",
            "Not defined",
            "CPC_ERR_UNKNOWN -> an unknown error ocurred",

            "Not defined",
            "Not defined",
            "Not defined",
            "Not defined",
            "Not defined",
            "Not defined",
            "Not defined",
            "Not defined",
            "Not defined",
            "Not defined",

            "CPC_ERR_LOADING_DLL -> the library 'cpcwin.dll' could not be loaded",
            "CPC_ERR_ASSIGNING_FUNCTION -> the specified function could not be assigned",
            "CPC_ERR_DLL_INITIALIZATION -> the DLL was not initialized correctly",

            "Not defined",
            "Not defined",
            
            "CPC_ERR_MISSING_LICFILE -> the file containing the licenses does not exist",
            "CPC_ERR_MISSING_LICENSE -> a required license was not found",
            "CPC_ERR_UNKNOWN -> an unknown error ocurred",
        };
        #endregion
    }
}
