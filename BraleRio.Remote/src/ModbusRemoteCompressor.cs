/*
 * Drives a compressor over a Modbus link. Connect opens the connection, reads every register the
 * model maps, then starts a background thread that reads them again every 250 ms while
 * PollingEnabled is true. All reads and writes, from the poll thread or from the base class
 * writing back a user's change, pass through Transfer. Transfer turns a Modbus failure into an
 * error State and sets Connected again after the next success. Disconnect has to stop and join the
 * poll thread before it closes the connection.
 */
using System;
using System.Threading;
using BraleRio.Model;
using Communication.Modbus;
using Communication.Modbus.ModbusException;

namespace BraleRio.Remote
{
    /// <summary>
    /// A compressor reached straight through a Modbus connection (TCP or serial).
    /// </summary>
    public class ModbusRemoteCompressor : RemoteCompressorBase
    {
        #region Constants
        /// <summary>
        /// Milliseconds between two polls of the model's registers.
        /// </summary>
        public const int POLLING_INTERVAL = 250;
        #endregion

        #region Members
        private readonly ModbusConnectionBase _connection;
        /// <summary>
        /// The event starts unset. Setting it ends the poll thread's current wait early and also
        /// ends its loop.
        /// </summary>
        private readonly ManualResetEvent _stopPolling = new ManualResetEvent(false);
        private Thread _pollingThread;
        #endregion

        public ModbusRemoteCompressor(ModbusConnectionBase connection, CompressorModelBase model)
            : base(model)
        {
            _connection = connection;
        }

        #region Connect
        /// <summary>
        /// Opens the link, reads all of the model's registers once and starts polling. On failure
        /// <see cref="RemoteCompressorBase.State"/> tells why and the exception is rethrown.
        /// </summary>
        public void Connect()
        {
            State = RemoteConnectionState.Connecting;
            try
            {
                _connection.Open();
            }
            catch (Exception)
            {
                // ErrorOpenPort is the serial port's open error; a TCP link that cannot connect is not connected.
                State = _connection is ModbusSerialConnection ? RemoteConnectionState.ErrorOpenPort : RemoteConnectionState.ErrorNoConnection;
                // State is set before rethrowing, so a caller that catches the exception can still
                // read the reason.
                throw;
            }
            try
            {
                // The range 0 to 65535 takes in every register of the model. A timeout here means
                // the port opened but no compressor answered.
                UpdateRegisters(ushort.MinValue, ushort.MaxValue);
            }
            catch (ModbusTimeoutException)
            {
                State = RemoteConnectionState.ErrorNoCompressor;
                throw;
            }
            catch (InvalidResponseException)
            {
                State = RemoteConnectionState.ErrorInvalidCompressor;
                throw;
            }
            State = RemoteConnectionState.Connected;
            // This clears a stop signal left by an earlier Disconnect; without it a reconnected
            // poll loop would exit on its first wait.
            _stopPolling.Reset();
            // A background thread does not keep the process alive if Disconnect is never called.
            _pollingThread = new Thread(Poll) { IsBackground = true, Name = "ModbusRemoteCompressor polling" };
            _pollingThread.Start();
        }

        public void Disconnect()
        {
            State = RemoteConnectionState.Disconnecting;
            _stopPolling.Set();
            if (_pollingThread != null)
                _pollingThread.Join();
            // Join has already returned, so no poll can still be running when the connection below
            // is closed.
            _pollingThread = null;
            _connection.Close();
            State = RemoteConnectionState.Disconnected;
        }

        private void Poll()
        {
            // WaitOne returns true once stop is set, which ends the loop. Otherwise it times out
            // after POLLING_INTERVAL and a poll follows, so shutting down waits for at most one
            // interval plus the poll in progress.
            while (!_stopPolling.WaitOne(POLLING_INTERVAL))
            {
                // With polling disabled the thread still wakes every interval but sends nothing.
                if (!PollingEnabled)
                    continue;
                try
                {
                    UpdateRegisters(ushort.MinValue, ushort.MaxValue);
                }
                catch (global::Communication.Modbus.ModbusException.ModbusException)
                {
                    // State already tells of it; the next poll tries again.
                }
            }
        }
        #endregion

        #region Transport
        public override ushort[] ReadHoldingRegisters(ushort address, ushort count)
        {
            return Transfer(() => _connection.ReadHoldingRegisters(address, count));
        }

        protected override void WriteSingleRegister(ushort address, ushort value)
        {
            // The write returns a dummy true only so that it fits Transfer's Func<T>.
            Transfer(() => { _connection.PresetSingleRegister(address, value); return true; });
        }

        protected override void WriteMultipleRegisters(ushort address, ushort[] values)
        {
            Transfer(() => { _connection.PresetMultipleRegisters(address, values); return true; });
        }

        /// <summary>
        /// Runs one request on the link. A Modbus failure sets the matching error state;
        /// the next request that succeeds sets <see cref="RemoteConnectionState.Connected"/> again.
        /// </summary>
        private T Transfer<T>(Func<T> request)
        {
            T result;
            try
            {
                result = request();
            }
            catch (global::Communication.Modbus.ModbusException.ModbusException e)
            {
                State = StateOf(e);
                throw;
            }
            // A success clears any state ordered at or after ErrorRemote; a lower state is left as
            // it is.
            if (State >= RemoteConnectionState.ErrorRemote)
                State = RemoteConnectionState.Connected;
            return result;
        }

        /// <summary>
        /// The error state for a Modbus failure.
        /// </summary>
        private static RemoteConnectionState StateOf(global::Communication.Modbus.ModbusException.ModbusException e)
        {
            // A device's exception response is mapped by its exception code, and any other failure
            // by its communication type. For example, a gateway target that fails to respond gives
            // ErrorTargetFailedToRespond, while any other exception code becomes ErrorResponse.
            ErrorResponseException response = e as ErrorResponseException;
            if (response != null)
            {
                switch (response.ExceptionCode)
                {
                    case ModbusExceptionCode.GatewayPathUnavailable: return RemoteConnectionState.ErrorGatewayPathUnavailable;
                    case ModbusExceptionCode.GatewayTargetFailedToRespond: return RemoteConnectionState.ErrorTargetFailedToRespond;
                    default: return RemoteConnectionState.ErrorResponse;
                }
            }
            switch (e.ExceptionType)
            {
                case ModbusCommunicationException.CyclicRedundancyCheck: return RemoteConnectionState.ErrorCRCMismatch;
                case ModbusCommunicationException.Timeout: return RemoteConnectionState.ErrorTimeout;
                case ModbusCommunicationException.InvalidResponse: return RemoteConnectionState.ErrorInvalidResponse;
                case ModbusCommunicationException.InvalidRequest: return RemoteConnectionState.ErrorInvalidRequest;
                case ModbusCommunicationException.NoConnection: return RemoteConnectionState.ErrorNoConnection;
                default: return RemoteConnectionState.ErrorModbusGeneric;
            }
        }
        #endregion
    }
}
