/*
 * Drives ModbusRemoteCompressor over TCP against the shared device, with a small model block as
 * its target. It checks readings pulled into the model on request and by polling, variable writes
 * reaching the device, writes that first enable EEPROM saving, waiting on a register value, and
 * the move to an error state when the device stops. DeviceRegister opens a separate raw connection
 * to set or read a device register outside the remote, so each test can tell what the remote
 * itself read or wrote. Polling is switched off wherever a test needs reads only when it asks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using BraleRio.Model;
using BraleRio.Model.UnitConversion.Types;
using BraleRio.Remote;
using Communication.Modbus;
using Communication.Modbus.ModbusException;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A block over registers the stand-in device holds, with gaps between them.
    /// </summary>
    public class RemoteTestBlock : CompressorModelBase
    {
        public RemoteTestBlock(List<Register> registers) : base(registers) { }

        /// <summary>
        /// Scale 0.1, so a device word of 853 reads as 85.3.
        /// </summary>
        [UseRegister(40021, MainRegister = true)]
        [SetProperty("Scale", 0.1f)]
        public Temperature Reading { get; set; }

        [UseRegister(40024, MainRegister = true, WriteRestrictionLevel = RestrictionLevel.User)]
        public CompressorUShort Setting { get; set; }

        [UseRegister(40029, MainRegister = true)]
        public CompressorUShort Mode { get; set; }

        /// <summary>
        /// Mask 0x1F, and written through WriteValue because read and write words differ.
        /// </summary>
        [UseRegister(40030, MainRegister = true, ReadWriteDifferent = true, WriteRestrictionLevel = RestrictionLevel.User)]
        [SetProperty("Mask", (ushort)0x1F)]
        public ReadWriteDifferentBitwiseMode Control { get; set; }
    }

    public class RemoteTests : IClassFixture<ModbusDevice>
    {
        private readonly ModbusDevice device;

        public RemoteTests(ModbusDevice device)
        {
            this.device = device;
        }

        /// <summary>
        /// Takes the device as a parameter so a test can connect to its own instance rather than
        /// the shared one. The remote must reach Connected before the test continues.
        /// </summary>
        private ModbusRemoteCompressor Connect(ModbusDevice on, RemoteTestBlock block)
        {
            ModbusRemoteCompressor remote = new ModbusRemoteCompressor(new ModbusTcpConnection("127.0.0.1", on.TcpPort), block);
            remote.Connect();
            Assert.Equal(RemoteConnectionState.Connected, remote.State);
            return remote;
        }

        /// <summary>
        /// When write has a value it is written first; either way the current device word is read
        /// back. The raw connection is closed even if a call throws.
        /// </summary>
        private ushort DeviceRegister(ushort address, ushort? write = null)
        {
            ModbusTcpConnection raw = new ModbusTcpConnection("127.0.0.1", device.TcpPort);
            raw.Open();
            try
            {
                if (write.HasValue)
                    raw.PresetSingleRegister(address, write.Value);
                return raw.ReadHoldingRegisters(address, 1)[0];
            }
            finally
            {
                raw.Close();
            }
        }

        [Fact]
        public void DeviceReadingsReachTheModel_OnRequestAndByPolling()
        {
            RemoteTestBlock block = new RemoteTestBlock(new List<Register>());
            ModbusRemoteCompressor remote = Connect(device, block);
            try
            {
                remote.PollingEnabled = false;
                DeviceRegister(40021, 853);
                DeviceRegister(40029, 5);
                // Reads the range 40021 to 40029 in one request, gaps included, and stores it in
                // the block's registers.
                remote.UpdateRegisters(40021, 40029);
                Assert.Equal(85.3f, (float)block.Reading.Value, 3);
                Assert.Equal(5, (ushort)block.Mode.Value);

                remote.PollingEnabled = true;
                DeviceRegister(40021, 999);
                Stopwatch watch = Stopwatch.StartNew();
                // Polls the model every 20 ms for up to 5 seconds, waiting for the poller to bring
                // 999, which reads as 99.9.
                while ((float)block.Reading.Value != 99.9f && watch.ElapsedMilliseconds < 5000)
                    Thread.Sleep(20);
                Assert.Equal(99.9f, (float)block.Reading.Value, 3);
            }
            finally
            {
                remote.Disconnect();
            }
            // After Disconnect the state is Disconnected.
            Assert.Equal(RemoteConnectionState.Disconnected, remote.State);
        }

        [Fact]
        public void SettingAVariable_WritesTheDeviceRegister()
        {
            RemoteTestBlock block = new RemoteTestBlock(new List<Register>());
            ModbusRemoteCompressor remote = Connect(device, block);
            try
            {
                remote.PollingEnabled = false;
                // Setting the value writes the word to the device, and Editing is false again
                // afterwards.
                block.Setting.Value = (ushort)321;
                Assert.Equal(321, DeviceRegister(40024));
                Assert.False(block.Setting.Editing);

                // A register being edited is not overwritten by a read.
                Register setting = block.GetRegisterByAddress(40024);
                // While Editing is set, a read of 40024 leaves the register at 321 even though the
                // device now holds 9.
                setting.Editing = true;
                DeviceRegister(40024, 9);
                remote.UpdateRegisters(40024, 40024);
                Assert.Equal(321, setting.Value);

                // A read-write-different register is written with its WriteValue, here without the read bits.
                DeviceRegister(40030, 0x0100);
                remote.UpdateRegisters(40030, 40030);
                block.Control.RetainUnmaskedValues = false;
                // With RetainUnmaskedValues off, the written word carries none of the read bits,
                // and the device ends up holding WriteValue.
                block.Control.Value = 2;
                Register control = block.GetRegisterByAddress(40030);
                Assert.NotEqual(control.Value, control.WriteValue);
                Assert.Equal(control.WriteValue, DeviceRegister(40030));
            }
            finally
            {
                remote.Disconnect();
            }
        }

        [Fact]
        public void AutoEnableEEPROMWrite_AndWaitForRegister()
        {
            RemoteTestBlock block = new RemoteTestBlock(new List<Register>());
            ModbusRemoteCompressor remote = Connect(device, block);
            try
            {
                // The EEPROM flag is cleared first, so the test can see the write set it to 1.
                DeviceRegister(RemoteCompressorBase.ALLOW_SAVING_TO_EEPROM_ADDRESS, 0);
                remote.WriteSingleRegisterAutoEnableEEPROM(40168, 7);
                Assert.Equal(1, DeviceRegister(RemoteCompressorBase.ALLOW_SAVING_TO_EEPROM_ADDRESS));

                // Waiting for 7 at 40168 returns, because the write above put 7 there. Waiting for
                // 8, which the register does not hold, ends in ModbusTimeoutException.
                remote.WaitForRegister(40168, 10, 7, 50);
                Assert.Throws<ModbusTimeoutException>(() => remote.WaitForRegister(40168, 3, 8, 10));

                remote.WriteMultipleRegistersAutoEnableEEPROM(40179, new ushort[] { 1, 2, 3 });
                Assert.Equal(new ushort[] { 1, 2, 3 }, remote.ReadHoldingRegisters(40179, 3));
            }
            finally
            {
                remote.Disconnect();
            }
        }

        [Fact]
        public void StoppedDevice_MovesStateToError()
        {
            RemoteTestBlock block = new RemoteTestBlock(new List<Register>());
            // Uses its own device so that disposing it does not break the class's shared one.
            ModbusDevice own = new ModbusDevice();
            ModbusRemoteCompressor remote = Connect(own, block);
            try
            {
                remote.PollingEnabled = false;
                own.Dispose();
                // A read against the stopped device throws and moves the state to
                // ErrorNoConnection.
                Assert.ThrowsAny<ModbusException>(() => remote.UpdateRegisters(40021, 40021));
                Assert.Equal(RemoteConnectionState.ErrorNoConnection, remote.State);
                Assert.False(remote.HasValidCompressorConnection);

                // A write that fails leaves the register free for the reads that follow.
                block.Setting.Editing = true;
                Assert.ThrowsAny<ModbusException>(() => block.Setting.Value = (ushort)5);
                Assert.False(block.Setting.Editing);
            }
            finally
            {
                remote.Disconnect();
            }
        }
    }
}
