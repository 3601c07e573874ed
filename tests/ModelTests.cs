/*
 * Tests the compressor model layer. Blocks declare their properties with UseRegister and
 * SetProperty attributes. Properties that name the same address share one Register object. Typed
 * values convert to and from raw 16-bit words through Scale, Mask, mode lists and signed or
 * multi-word layouts. Setting a typed value raises UserRegisterUpdate. Parameters are saved as raw
 * hex words in a CompressorConfiguration and loaded back. Most tests write Register.Value
 * directly, as a link would, and then read the typed property, or they set the property and
 * inspect the word.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using BraleRio.Model;
using BraleRio.Model.UnitConversion;
using BraleRio.Model.UnitConversion.Types;
using BraleRio.Model.Xml;
using Xunit;

namespace Tests
{
	/// <summary>
	/// A small block described the way the compressor blocks are: attributes over one shared list.
	/// </summary>
	public class ModelTestBlock : CompressorModelBase
	{
		/// <summary>
		/// Several tests pass null; the block still gets registers it can look up by address.
		/// </summary>
		public ModelTestBlock(List<Register> registers) : base(registers) { }

		/// <summary>
		/// Scale 0.1 turns raw 853 into 85.3. The explicit read and write levels are checked in
		/// SharedRegisterKeepsExplicitAccessLevelsAndDefaults.
		/// </summary>
		[UseRegister(40100, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Service, WriteRestrictionLevel = RestrictionLevel.Factory)]
		[SetProperty("Scale", 0.1f)]
		public Temperature Discharge { get; set; }

		/// <summary>
		/// Signed, so the word 0xFF9C reads as -100 × 0.1 = -10 here, while unsigned Discharge
		/// reads it as 6543.6.
		/// </summary>
		[UseRegister(40101, MainRegister = true, RegisterType = SpecialRegisterType.Signed)]
		[SetProperty("Scale", 0.1f)]
		public Temperature Suction { get; set; }

		/// <summary>
		/// Flag and Mode share register 40102. Flag owns only bit 0x0004, and Mode holds its index
		/// in bits 0x00F0.
		/// </summary>
		[UseRegister(40102, MainRegister = true)]
		[SetProperty("Mask", (ushort)0x0004)]
		public CompressorBool Flag { get; set; }

		[UseRegister(40102, MainRegister = true)]
		[SetProperty("Modes", @"\OperationModeSystem_Standby/|\OperationModeSystem_Levitate/|\OperationModeSystem_Drive/")]
		[SetProperty("Mask", (ushort)0x00F0)]
		[SetProperty("Scale", 4f)]
		public IndexedMode Mode { get; set; }

		/// <summary>
		/// Each set bit names one fault from the second name on, and a word of zero shows the first
		/// name, "None".
		/// </summary>
		[UseRegister(40103, MainRegister = true)]
		[SetProperty("Modes", @"\Fault_None/|\Fault_Generic/|\Fault_Lockout/")]
		public StatusReadout Faults { get; set; }

		/// <summary>
		/// Mask 0xF0 with scale 0.0625 turns 0x0053 into 0x50 = 80, and 80 × 0.0625 = 5.
		/// </summary>
		[UseRegister(40104, MainRegister = true)]
		[SetProperty("Mask", (ushort)0xF0)]
		[SetProperty("Scale", .0625f)]
		public CompressorUShort Count { get; set; }

		/// <summary>
		/// The timestamp spans three words, and the one marked MainRegister, 40105, becomes its
		/// Address.
		/// </summary>
		[UseRegister(40107, Name = "Date")]
		[UseRegister(40106, Name = "Hour")]
		[UseRegister(40105, Name = "MinSec", MainRegister = true)]
		public TimeStamp Clock { get; set; }

		[UseRegister(40108, Name = "TotalSeconds", MainRegister = true)]
		public CompressorTimeSpan Delay { get; set; }

		[UseRegister(40425, MainRegister = true, RegisterType = SpecialRegisterType.AccessCode)]
		public CompressorUShort AccessCode { get; set; }

		/// <summary>
		/// ReadWriteDifferent lets the word written to the device differ from the word read from
		/// it.
		/// </summary>
		[UseRegister(40110, MainRegister = true, ReadWriteDifferent = true)]
		[SetProperty("Mask", (ushort)0x1F)]
		[SetProperty("Modes", @"\CtrlMode_Calibration/|\CtrlMode_LevitateOnly/|\CtrlMode_ManualControl/|\CtrlMode_AnalogInput/")]
		public ReadWriteDifferentBitwiseMode Control { get; set; }

		[UseRegister(40111, MainRegister = true)]
		public Percentage Level { get; set; }

		[UseRegister(40112, MainRegister = true)]
		public SpeedStepFrequency Step { get; set; }
	}

	public class ModelTestParent : CompressorModelBase
	{
		/// <summary>
		/// Gives the parent no register list. ModelTestParent declares no setter call for Inner,
		/// yet the tests rely on Inner being non-null once it is built.
		/// </summary>
		public ModelTestParent() : base((List<Register>)null) { }

		public ModelTestBlock Inner { get; protected set; }
	}

	public class ModelTests
	{
		private static Register Reg(CompressorModelBase model, ushort address) => model.GetRegisterByAddress(address);

		[Fact]
		public void BlockBuiltFromAttributesReadsTypedValuesFromSharedRegisterWords()
		{
			var registers = new List<Register>();
			var block = new ModelTestBlock(registers);
			var other = new ModelTestBlock(registers);

			// One shared register per address, whatever the number of variables or blocks using it.
			Assert.Equal(13, registers.Count);
			Assert.Same(block.Flag.Source, other.Mode.Source);
			// Four targets: Flag and Mode from each of the two blocks.
			Assert.Equal(4, Reg(block, 40102).Targets.Count);
			Assert.Equal((ushort)40105, block.Clock.Address);
			Assert.Equal("Discharge", block.Discharge.NameKey);
			Assert.Same(block.Count, block.GetParameterByNameKey("Count"));
			// A static that every build sets: 40425 is Compressor_Full's too, so parallel builds agree.
			Assert.Equal((ushort)40425, block.AccessCodeInputAddress);

			// A link stores the words it reads straight into the registers.
			Reg(block, 40100).Value = 853;
			// 0x0024 sets Flag's bit 0x0004 and puts 0x20 in Mode's bits, which is index 2,
			// "Drive".
			Reg(block, 40102).Value = 0x0024;
			// Bits 0 and 1 are set, giving the second and third fault names.
			Reg(block, 40103).Value = 0x0003;
			Reg(block, 40104).Value = 0x0053;
			// 5000 reads as 50 percent.
			Reg(block, 40111).Value = 5000;
			// Each word holds two byte fields. 40105 holds 17 and 9 (minute, second), 40106 holds
			// 21 and 13 (day, hour), and 40107 holds 3 and 23 (month, year). Together they give 21
			// March 2023, 13:17:09, as asserted below.
			foreach (var (address, word) in new[] { (40105, (17 << 8) | 9), (40106, (21 << 8) | 13), (40107, 23 | (3 << 8)) })
				Reg(block, (ushort)address).Value = (ushort)word;

			// The other block reads the words this block's registers hold, which shows the
			// registers are shared.
			Assert.Equal(85.3f, (float)other.Discharge.Value, 3);
			Assert.True((bool)other.Flag.Value);
			Assert.Equal((ushort)2, other.Mode.Value);
			Assert.Equal("Drive", other.Mode.ToString());
			Assert.Equal("Generic, Lockout", other.Faults.ValueText);
			Assert.Equal((ushort)5, other.Count.Value);
			Assert.Equal(50f, (float)other.Level.Value, 3);
			Assert.Equal(new DateTime(2023, 3, 21, 13, 17, 9), other.Clock.Value);
		}

		[Fact]
		public void SettingAValueWritesTheRawWordAndRaisesUserRegisterUpdate()
		{
			var parent = new ModelTestParent();
			var updated = new List<Register>();
			// Collects every register reported as changed by a user.
			parent.UserRegisterUpdate += updated.Add;
			ModelTestBlock block = parent.Inner;

			// 42.5 / 0.1 = 425 is stored as the raw word, and only 40100 is reported.
			block.Discharge.Value = 42.5f;
			Assert.Equal((ushort)425, Reg(parent, 40100).Value);
			Assert.Equal(new[] { Reg(parent, 40100) }, updated);
			block.Step.Value = 10f;
			Assert.Equal((ushort)3, Reg(parent, 40112).Value);
			Assert.Equal(Reg(parent, 40112), updated.Last());

			// A word read from the device, or restored raw, is not a user change.
			updated.Clear();
			// Assigning Register.Value directly and calling SetRawValue are both treated as
			// restored data, so neither raises the event.
			Reg(parent, 40100).Value = 7;
			block.Count.SetRawValue(0x0010);
			Assert.Empty(updated);
			Assert.Equal(0.7f, (float)block.Discharge.Value, 3);

			// A timestamp write touches all three words, and each is reported. The order is not
			// fixed, hence the OrderBy below.
			block.Clock.Value = new DateTime(2024, 11, 30, 23, 59, 58);
			Assert.Equal(TimeStamp.GetNewTimeStamp(new DateTime(2024, 11, 30, 23, 59, 58)),
				new ushort[] { Reg(parent, 40105).Value, Reg(parent, 40106).Value, Reg(parent, 40107).Value });
			Assert.Equal(new ushort[] { 40105, 40106, 40107 }, updated.Select(r => r.Address).OrderBy(a => a));

			// After Dispose, setting a value no longer raises UserRegisterUpdate.
			parent.Dispose();
			updated.Clear();
			block.Discharge.Value = 1f;
			Assert.Empty(updated);
		}

		[Fact]
		public void ConfigurationSavesAndLoadsParametersAsRawWords()
		{
			var source = new ModelTestBlock(null);
			source.Suction.Value = -12.5f;
			source.Clock.Value = new DateTime(2022, 1, 2, 3, 4, 5);

			var names = new[] { "Suction", "Clock" };
			var configuration = new CompressorConfiguration
			{
				PartNumber = 1234,
				PartNumberSpecified = true,
				DateCreated = new DateTime(2022, 1, 2).ToString(CompressorConfiguration.FORMAT_TIMESTAMP),
				Parameter = names.Select(n => new Parameter
				{
					Name = n,
					TypeName = source.GetParameterByNameKey(n).GetType().Name,
					Value = String.Join(";", source.GetParameterByNameKey(n).GetRawValue().Select(w => w.ToString("X4"))),
				}).ToArray(),
			};

			var serializer = new XmlSerializer(typeof(CompressorConfiguration));
			var text = new StringWriter();
			serializer.Serialize(text, configuration);
			var loaded = (CompressorConfiguration)serializer.Deserialize(new StringReader(text.ToString()));

			var target = new ModelTestBlock(null);
			foreach (Parameter parameter in loaded.Parameter)
			{
				// Reads the words back out of the text: each "Word" capture of EXPRESSION_RAWVALUE
				// is parsed as base 16 and restored with SetRawValue.
				ushort[] words = Regex.Match(parameter.Value, Parameter.EXPRESSION_RAWVALUE).Groups["Word"].Captures
					.Cast<Capture>().Select(c => Convert.ToUInt16(c.Value, 16)).ToArray();
				target.GetParameterByNameKey(parameter.Name).SetRawValue(words);
			}

			Assert.Equal(1234u, loaded.PartNumber);
			Assert.Equal(-12.5f, (float)target.Suction.Value, 3);
			Assert.Equal(new DateTime(2022, 1, 2, 3, 4, 5), target.Clock.Value);
		}

		[Fact]
		public void ModesMaskShiftAndKeptBits()
		{
			var block = new ModelTestBlock(null);
			Reg(block, 40102).Value = 0xFF0F;

			// Writing a mode keeps the bits outside the mask unless RetainUnmaskedValues is cleared.
			block.Mode.RetainUnmaskedValues = false;
			// Levitate is index 1; shifted into mask 0xF0 it gives 0x10. With RetainUnmaskedValues
			// off, every other bit of 0xFF0F is cleared.
			block.Mode.Parse("Levitate");
			Assert.Equal((ushort)0x0010, Reg(block, 40102).Value);
			block.Mode.RetainUnmaskedValues = true;
			Reg(block, 40102).Value = 0xFF0F;
			// With bits kept: (0xFF0F with the 0xF0 bits cleared) plus index 2 shifted in gives
			// 0xFF2F.
			block.Mode.Value = (ushort)2;
			Assert.Equal((ushort)0xFF2F, Reg(block, 40102).Value);

			// A bit flag sets and clears its own bit only.
			block.Flag.Value = false;
			// Clearing bit 0x0004 of 0xFF2F gives 0xFF2B.
			Assert.Equal((ushort)0xFF2B, Reg(block, 40102).Value);

			// No bit set gives the first mode; an index past the list shows its number; an offset
			// moves the list.
			Reg(block, 40103).Value = 0;
			Assert.Equal("None", block.Faults.ToString());
			// Index 5 is past the three names, so the number itself is shown.
			Reg(block, 40102).Value = 0x0050;
			Assert.Equal("5", block.Mode.ToString());
			// An offset of 4 turns index 5 into 1, which is "Levitate".
			block.Mode.IndexOffset = 4;
			Assert.Equal("Levitate", block.Mode.ToString());
			// A key that has no text is returned as it is.
			Assert.Equal("Unlisted_Key", BraleRioFormatting.GetString("Unlisted_Key"));

			// A control mode word counts from the second mode: the first stands for 0xFFFF.
			Reg(block, 40110).Value = 2;
			Assert.Equal("Analog Input", block.Control.ValueText);
			// A control mode write keeps the other bits once, not twice.
			Reg(block, 40110).Value = 0x0100;
			// Expects 0x0102, with bit 0x0100 from the read word appearing once in the result.
			block.Control.Value = 4;
			Assert.Equal((ushort)0x0102, Reg(block, 40110).Value);
		}

		[Fact]
		public void SignedWordsSecondsUnreadRegistersAndBadText()
		{
			var block = new ModelTestBlock(null);
			Reg(block, 40100).Value = 0xFF9C;
			Reg(block, 40101).Value = 0xFF9C;
			// Read unsigned: 65436 × 0.1 = 6543.6.
			Assert.Equal(6543.6f, (float)block.Discharge.Value, 1);
			Assert.Equal(-10f, (float)block.Suction.Value, 3);

			var speed = new SpeedRotationalSigned { Source = new Register() };
			// -300 is stored in two's complement: 65536 - 300 = 65236 = 0xFED4.
			speed.Value = -300f;
			Assert.Equal((ushort)0xFED4, speed.Source.Value);
			Assert.Equal(-300f, (float)speed.Value);

			// A timestamp whose registers were never written reads as DateTime.MinValue.
			Assert.Equal(DateTime.MinValue, new ModelTestBlock(null).Clock.Value);
			Assert.Equal((ushort)40108, block.Delay.Address);
			// The value is taken as whole seconds: a raw 90 reads as 90, and writing 30 stores 30.
			Reg(block, 40108).Value = 90;
			Assert.Equal(90f, (float)block.Delay.Value);
			block.Delay.Value = 30f;
			Assert.Equal((ushort)30, Reg(block, 40108).Value);

			// Text that does not parse, as a number or as a mode name, throws FormatException.
			Assert.Throws<FormatException>(() => block.Discharge.Parse("warm"));
			Assert.Throws<FormatException>(() => block.Mode.Parse("Sideways"));
			// Surrounding spaces are accepted: 12.5 / 0.1 = 125.
			block.Discharge.Parse(" 12.5 ");
			Assert.Equal((ushort)125, Reg(block, 40100).Value);
		}

		[Fact]
		public void TwoWordTimesFloatsShortsAndCoefficientsReadBackWhatIsWritten()
		{
			// Reads as hours plus seconds / 3600: 2 + 1800 / 3600 = 2.5.
			var span = new CompressorTimeSpanGreenLight { HoursLow = new Register { Address = 1 }, SecondsInHour = new Register { Address = 2 }, Mask = 0xFFFF, Scale = 1f };
			span.HoursLow.Value = 2;
			span.SecondsInHour.Value = 1800;
			Assert.Equal(2.5f, (float)span.Value, 3);
			// AddressString comes from the HoursLow register's address.
			Assert.Equal("1", span.AddressString);

			var hundredth = new CompressorSingleFloat100 { Upper = new Register(), Lower = new Register() };
			hundredth.Value = 2f;
			Assert.Equal(2f, hundredth.Value);
			hundredth.Value = 20f;
			// Writing 20 does not read back as 20 but as 32767 / 4096, about 8.0.
			Assert.Equal(32767 / 4096f, (float)hundredth.Value, 3);
			var tenth = new CompressorSingleFloatMult10 { Upper = new Register(), Lower = new Register() };
			tenth.Value = 10f;
			Assert.Equal(10f, tenth.Value);

			var signed = new CompressorShort { Source = new Register(), Scale = 0.1f };
			signed.Source.Value = 0xFF9C;
			Assert.Equal((short)-10, signed.Value);
			signed.Value = (ushort)5;
			// Writing divides by the scale: 5 / 0.1 = 50.
			Assert.Equal((ushort)50, signed.Source.Value);

			// A model past index 11 of 40413's bits 8-12 takes the coefficient's own scale.
			var coefficient = new EnvelopeCoefficient { Source = new Register(), CompressorModel = new Register(), Scale = 0.0001f };
			coefficient.Source.Value = 12345;
			// With model word 0, the raw 12345 reads as 12.345, ten times the coefficient's own
			// scale of 0.0001.
			Assert.Equal(12.345f, (float)coefficient.Value, 3);
			coefficient.CompressorModel.Value = 13 << 8;
			// 13 << 8 puts model index 13 in bits 8-12, past 11, so 12345 × 0.0001 = 1.2345.
			Assert.Equal(1.2345f, (float)coefficient.Value, 4);
		}

		[Fact]
		public void SharedRegisterKeepsExplicitAccessLevelsAndDefaults()
		{
			var block = new ModelTestBlock(null);
			Register discharge = Reg(block, 40100);
			// The level set on the attribute is read through both the Register and the variable.
			Assert.Equal(RestrictionLevel.Service, discharge.ReadRestrictionLevel);
			Assert.Equal(RestrictionLevel.Factory, block.Discharge.WriteRestrictionLevel);
			// 40102's attributes give no write level, so the register keeps the default.
			Assert.Equal(Register.DEFAULT_WRITERESTRICTIONLEVEL, Reg(block, 40102).WriteRestrictionLevel);
			Assert.True(RestrictionLevel.Denied > RestrictionLevel.ATMOSMT && RestrictionLevel.None < RestrictionLevel.User);
		}

		[Fact]
		public void BackEMFLimitWriteInvertsItsRead()
		{
			var limit = new BackEMFLimit { Source = new Register(), Scale = 1000 };
			limit.Value = 10f;
			// Writing 10 with scale 1000 stores 400 and reads back as 10.
			Assert.Equal((ushort)400, limit.Source.Value);
			Assert.Equal(10f, (float)limit.Value, 3);
		}
	}
}
