using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BraleRio.Model;
using BraleRio.Model.UnitConversion.Types;
using Communication.Modbus.ModbusException;

namespace BraleRio.Remote
{
    /// <summary>
    /// Link between a compressor model and a remote compressor: it reads the model's registers from
    /// the compressor, writes a user's change back, and reports its <see cref="RemoteConnectionState"/>.
    /// The transport is left to the derived class.
    /// </summary>
    public abstract class RemoteCompressorBase
    {
        #region Constants
        /// <summary>
        /// AllowSavingToEEPROM (CompressorIdentificationInfo): written to 1 before an "AutoEnableEEPROM" write.
        /// </summary>
        public const ushort ALLOW_SAVING_TO_EEPROM_ADDRESS = 40020;
        #endregion

        #region Members
        private volatile RemoteConnectionState _state;
        private volatile bool _pollingEnabled = true;
        #endregion

        protected RemoteCompressorBase(CompressorModelBase model)
        {
            CompressorModel = model;
            model.UserRegisterUpdate += OnUserRegisterUpdate;
        }

        #region Properties
        /// <summary>
        /// The model whose registers this link keeps; its blocks share one register list.
        /// </summary>
        public CompressorModelBase CompressorModel { get; private set; }

        public RemoteConnectionState State
        {
            get { return _state; }
            protected set { _state = value; }
        }

        public bool HasValidCompressorConnection
        {
            get { return State == RemoteConnectionState.Connected; }
        }

        /// <summary>
        /// While true, the model's registers are read again and again in the background.
        /// </summary>
        public bool PollingEnabled
        {
            get { return _pollingEnabled; }
            set { _pollingEnabled = value; }
        }
        #endregion

        #region Transport
        public abstract ushort[] ReadHoldingRegisters(ushort address, ushort count);
        protected abstract void WriteSingleRegister(ushort address, ushort value);
        protected abstract void WriteMultipleRegisters(ushort address, ushort[] values);
        #endregion

        #region Methods
        /// <summary>
        /// Reads the model's registers from <paramref name="firstAddress"/> to <paramref name="lastAddress"/>
        /// (both included) into the model, one request per run of adjacent addresses. Registers being
        /// edited are not overwritten.
        /// </summary>
        public void UpdateRegisters(ushort firstAddress, ushort lastAddress)
        {
            Dictionary<ushort, List<Register>> byAddress = CompressorModel.Registers
                .Where(r => r.Address >= firstAddress && r.Address <= lastAddress)
                .GroupBy(r => r.Address)
                .ToDictionary(g => g.Key, g => g.ToList());
            List<ushort> addresses = byAddress.Keys.OrderBy(a => a).ToList();
            for (int i = 0, j; i < addresses.Count; i = j)
            {
                for (j = i + 1; j < addresses.Count && addresses[j] == addresses[j - 1] + 1; j++) ;
                ushort[] words = ReadHoldingRegisters(addresses[i], (ushort)(j - i));
                for (int k = i; k < j; k++)
                    foreach (Register register in byAddress[addresses[k]])
                        if (!register.Editing)
                            register.Value = words[k - i];
            }
        }

        /// <summary>
        /// Writes one register after allowing the compressor to save to its EEPROM.
        /// </summary>
        public void WriteSingleRegisterAutoEnableEEPROM(ushort address, ushort value)
        {
            WriteSingleRegister(ALLOW_SAVING_TO_EEPROM_ADDRESS, 1);
            WriteSingleRegister(address, value);
        }

        /// <summary>
        /// Writes registers from <paramref name="address"/> on after allowing the compressor to save to its EEPROM.
        /// </summary>
        public void WriteMultipleRegistersAutoEnableEEPROM(ushort address, ushort[] values)
        {
            WriteSingleRegister(ALLOW_SAVING_TO_EEPROM_ADDRESS, 1);
            WriteMultipleRegisters(address, values);
        }

        /// <summary>
        /// Reads the register up to <paramref name="retries"/> times, <paramref name="interval"/> ms apart,
        /// until it holds <paramref name="value"/>; throws <see cref="ModbusTimeoutException"/> if it never does.
        /// </summary>
        public void WaitForRegister(ushort address, int retries, ushort value, int interval)
        {
            for (int i = 0; i < retries; i++)
            {
                if (ReadHoldingRegisters(address, 1)[0] == value)
                    return;
                Thread.Sleep(interval);
            }
            throw new ModbusTimeoutException(new TimeoutException(string.Format("Register {0} did not reach {1}.", address, value)));
        }

        /// <summary>
        /// Writes a register the user changed in the model (the model frees it for updates afterwards).
        /// </summary>
        private void OnUserRegisterUpdate(Register register)
        {
            WriteSingleRegister(register.Address, register.ReadWriteDifferent ? register.WriteValue : register.Value);
        }
        #endregion
    }
}
