using System;
using System.IO;
using System.Linq;

namespace JalbeVio.Wrapper.eIDReader
{
    /// <summary>
    /// Base class for reading a Belgian eID over CCID. Subclasses supply the transport (raw byte
    /// write and read) and the logging.
    /// </summary>
    public abstract class BelgianEidReader
    {
        /// <summary>
        /// SELECT FILE command APDUs that are sent as the payload of a CCID XfrBlock. The two paths
        /// differ only in the last byte.
        /// </summary>
        private readonly byte[] _identityFileIdentifier = {0x00, 0xA4, 0x08, 0x0C, 0x06, 0x3F, 0x00, 0xDF, 0x01, 0x40, 0x31}; // Identity file
        private readonly byte[] _addressFileIdentifier = {0x00, 0xA4, 0x08, 0x0C, 0x06, 0x3F, 0x00, 0xDF, 0x01, 0x40, 0x33}; // Address file
        
#region CCID
        /// <summary>
        /// Leest de elektronische identiteitskaart via CCID.
        /// </summary>
        /// <returns>Een nieuwe BelgianEid instance met de identiteits- en adresgegevens die van de elektronische identiteitskaart gelezen werden.</returns>
        public BelgianEid ReadEid()
        {
            // Any failure is logged and rethrown, so callers see the original exception. A
            // transport exception inside SendApdu is rethrown too; a reply that is missing or not
            // valid surfaces here only as null.
            try
            {
                LogInfo("CCID : Powering off the device to clear any remaining errors");
                // A power-off is sent first so that a session left open by an earlier failed read
                // does not affect this one. Its reply is a SlotStatus message (0x81), not a
                // DataBlock.
                SendApdu(0x63, null, ValidateSlotStatus);
                LogInfo("CCID : Powering on the device");

                // The power-on reply is a DataBlock (0x80) carrying the ATR. Its return value is
                // not checked, so a failed power-on shows up only as failed reads afterwards.
                SendApdu(0x62, null, ValidateData);
                LogInfo("CCID : Trying to read identity");
                // An unreadable file becomes an empty array rather than null, so FromBytes always
                // receives two non-null arrays.
                var identity = ReadFileBinary(_identityFileIdentifier) ?? new byte[0];
                LogInfo("CCID : Trying to read address");
                var address = ReadFileBinary(_addressFileIdentifier) ?? new byte[0];
                LogInfo("CCID : Powering off the device to preserve energy");
                // The card is powered off only on the success path. An exception skips this step,
                // and the next call's initial power-off covers that case.
                SendApdu(0x63, null, ValidateSlotStatus);
                return BelgianEid.FromBytes(identity, address);
            }
            catch (Exception ex)
            {
                LogError(ex.Message);
                LogError(ex.StackTrace);
                throw;
            }
        }
        
        /// <summary>
        /// offset is split big-endian over P1 and P2. For example, offset 300 gives P1 = 0x01 and
        /// P2 = 0x2C. Offsets above 0xFFFF are truncated.
        /// </summary>
        private byte[] CreateReadBinaryApdu(int offset, byte length)
        {
            // Construct the 'READ BINARY' APDU command
            return new byte[] {
                0x00,  // CLA - Instruction Class
                0xB0,  // INS - Instruction Code
                (byte)(offset >> 8),    // P1  - Parameter 1 (Offset MSB)
                (byte)(offset & 0x0FF), // P2  - Parameter 2 (Offset LSB)
                length // Le  - Expected response Length of the data in bytes
            };
        }

        /// <summary>
        /// Returns null when the SELECT fails. Otherwise it returns whatever ReadBinary produced,
        /// which can also be null.
        /// </summary>
        private byte[] ReadFileBinary(byte[] fileIdentifier)
        {
            if (!SelectFile(fileIdentifier))
                return null;

            return ReadBinary();
        }

        private bool SelectFile(byte[] fileIdentifier)
        {
            LogDebug("CCID : Selecting File");
            var result = SendApdu(0x6F, fileIdentifier, ValidateData);
            // The response is the card's reply after the 10-byte CCID header. For a SELECT with no
            // data, a successful reply is exactly the status word 90 00.
            var fileSelected = result != null && result.Length >= 2 && result[0] == 0x90 && result[1] == 0x00;
            LogDebug($"CCID : File selection successful: {fileSelected}");
            return fileSelected;
        }

        /// <summary>
        /// Reads the selected file chunk by chunk until the card reports an offset past the end
        /// (SW1 0x6B) or answers with no data. A missing or invalid reply discards everything
        /// read so far and returns null.
        /// </summary>
        private byte[] ReadBinary()
        {
            LogDebug("CCID : Reading binary information");
            using (var memoryStream = new MemoryStream())
            using (var writer = new BinaryWriter(memoryStream))
            {
                var offset = 0;
                // Le starts at 0, which asks for the maximum of 256 bytes. A 6C xx reply then
                // gives the exact length to repeat the same offset with.
                byte expectedLength = 0;
                // Read the data in chunks
                while (true)
                {
                    var apdu = CreateReadBinaryApdu(offset, expectedLength);
                    var result = SendApdu(0x6F, apdu, ValidateData);
                    if (result == null || result.Length < 2)
                        return null;

                    var sw1 = result[result.Length - 2];
                    var sw2 = result[result.Length - 1];

                    if (sw1 == 0x6C)
                    {
                        // Correct expected length 
                        expectedLength = sw2;
                        // The offset is not advanced, so the same chunk is requested again with
                        // the corrected Le.
                        continue;
                    }
                    // A reply of the status word alone (an error, or success with no data) ends
                    // the file too, as the offset would not advance.
                    if (sw1 == 0x6B || result.Length == 2)
                        break;
            
                    // The trailing two bytes are the status word and are excluded from the file
                    // data. The offset advances by the number of data bytes actually returned.
                    writer.Write(result, 0, result.Length - 2);
                    offset += result.Length - 2;
                }
        
                LogDebug("CCID : Finished reading binary info");
                return memoryStream.ToArray();
            }
        }

        /// <summary>
        /// Fills dataBlock with the reader's reply and returns the byte count, or a negative value
        /// on failure.
        /// </summary>
        protected abstract int ReadApduCommandResult(byte[] dataBlock);

        protected abstract void WriteApduCommand(byte[] command);
        
        private string ToHexString(byte[] bytes, int maxLength = 10)
        {
            if (bytes == null)
                return string.Empty;
            var builder = new System.Text.StringBuilder();
            for (var i = 0; i < bytes.Length && i < maxLength; i++)
            {
                builder.AppendFormat("{0:x2} ", bytes[i]);
            }

            return builder.ToString();
        }
        
        /// <summary>
        /// The value is echoed in byte 6 of every reply and checked by both validators. It must
        /// stay in step with the last XfrBlock that was built.
        /// </summary>
        private int SequenceNumber { get; set; }

        /// <summary>
        /// Stuurt het opgegeven CCID commando naar de kaartlezer.
        /// </summary>
        /// <param name="commandApdu">De Apdu die met het CCID commando verzonden wordt</param>
        private byte[] SendApdu(byte cmd, byte[] commandApdu, Func<byte[], bool> isValid)
        {
            try
            {
                LogDebug("CCID : Preparing to send APDU");
                byte[] data;

                if (commandApdu != null)
                    data = CreateXfrBlock(cmd, commandApdu).Concat(commandApdu).ToArray();
                else
                    data = CreateXfrBlock(cmd, new byte[0]);
                
                LogDebug("CCID : APDU Command : " + ToHexString(data));

                WriteApduCommand(data);
                
                // The buffer holds a 10-byte header plus up to 258 bytes of payload, which is
                // enough for 256 data bytes and a status word.
                var dataBlock = new byte[268];
                var bytesReceived = ReadApduCommandResult(dataBlock);
                LogDebug("CCID : APDU Response : " + ToHexString(dataBlock));

                if (bytesReceived < 0)
                {
                    LogError("CCID : The in response is too short");
                    return null;
                }

                // Smaller replies are rejected before the validators run, because the validators
                // index up to byte 7.
                if (bytesReceived < 10) //10 = standaard lengte van CCID header
                {
                    LogError("CCID : The returned datablock is too short");
                    return null;
                }

                if (!isValid(dataBlock))
                {
                    LogError("CCID : APDU Command : " + ToHexString(data));
                    LogError("CCID : APDU Response : " + ToHexString(dataBlock));
                    return null;
                }

                // bytesReceived counts the header, so the payload length is the count minus 10.
                var responseLength = bytesReceived - 10;
                var response = new byte[responseLength];

                Array.Copy(dataBlock, 10, response, 0, response.Length);

                LogDebug("CCID : APDU command finished succesfully");
                return response;
            }
            catch (Exception ex)
            {
                LogError(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Accepts only a RDR_to_PC_DataBlock (0x80) for the current sequence number with no error
        /// bits set.
        /// </summary>
        private bool ValidateData(byte[] dataBlock)
        {
            // dataBlock[0] = Message type, bevestiging dat dit een data packet is
            if (dataBlock[0] != 0x80)
            {
                LogError($"CCID : Illegal CCID reader response : wrong type: (0x80, {dataBlock[0]:x2})");
                return false;
            }

            // dataBlock[6] = Sequentienummer. Moet hetzelfde zijn als het sequentienummer waarmee ook het commando werd verstuurd.
            if (dataBlock[6] != SequenceNumber)
            {
                LogError($"CCID : Illegal CCID reader response : wrong sequence: ({SequenceNumber:x2}, {dataBlock[6]:x2})");
                return false;
            }

            // The 0xC3 mask keeps the command-status bits (6 and 7) and the ICC-status bits (0 and
            // 1). Any of them being set means failure or no active card.
            if ((dataBlock[7] & 0xC3) != 0)
            {
                // de reader was not able to process the command
                return false;
            }

            return true;
        }

        /// <summary>
        /// The same checks as ValidateData, but for a RDR_to_PC_SlotStatus reply (0x81), which is
        /// what a power-off returns.
        /// </summary>
        private bool ValidateSlotStatus(byte[] slotStatusBlock)
        {
            if (slotStatusBlock[0] != 0x81)
            {
                LogError($"CCID : Illegal CCID reader response : wrong type: (0x81, {slotStatusBlock[0]:x2})");
                return false;
            }
            if (slotStatusBlock[6] != SequenceNumber)
            {
                LogError($"CCID : Illegal CCID reader response : wrong sequence: ({SequenceNumber:x2}, {slotStatusBlock[6]:x2})");
                return false;
            }
            if ((slotStatusBlock[7] & 0xC3) != 0)
            {
                // de reader was not able to process the command
                return false;
            }

            return true;
        }

        private byte[] CreateXfrBlock(byte cmd, byte[] apdu)
        {
            // The sequence number is incremented before the header is built, so the validators
            // compare against this message's number. It wraps after 254.
            SequenceNumber = (SequenceNumber + 1) % 255;

            return new[]
            {
                cmd,
                (byte) apdu.Length,
                (byte) 0x00, (byte) 0x00, (byte) 0x00, (byte) 0x00,
                (byte) SequenceNumber,
                (byte) 0x00, (byte) 0x00, (byte) 0x00
            };
        }
#endregion
        
        protected abstract void LogInfo(string info);
        protected abstract void LogDebug(string debug);
        protected abstract void LogError(string error);
    }
}
