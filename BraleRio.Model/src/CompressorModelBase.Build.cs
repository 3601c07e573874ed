/*
 * Builds a compressor block by reflection as it is constructed. The constructor walks the type's
 * writable, non-indexed, non-abstract properties. It creates a variable for each variable-typed
 * property that carries UseRegister or SetProperty, and a sub-model for each model-typed property
 * that has a List<Register> constructor. Registers are found by address in the one list passed
 * down, so blocks and variables naming the same address share one Register. Variable callbacks and
 * sub-model events all route into OnUserRegisterUpdate, which raises this block's event until
 * Dispose sets the disposed flag and detaches them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using BraleRio.Model.UnitConversion.Types;

namespace BraleRio.Model
{
	/// <summary>
	/// Builds a block from its attributes: every variable property marked with
	/// <see cref="UseRegister"/> or <see cref="SetProperty"/> gets a new variable over the one shared
	/// <see cref="Register"/> per address, and every sub-model property gets a sub-model over the
	/// same list.
	/// </summary>
	public abstract partial class CompressorModelBase
	{
		private const BindingFlags PROPERTY_FLAGS = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		private readonly List<CompressorVariableBase> parameters = new List<CompressorVariableBase>();
		private readonly List<CompressorModelBase> subModels = new List<CompressorModelBase>();

		protected CompressorModelBase(List<Register> registers)
		{
			// A null list becomes an empty one, and this same list object is handed to every
			// sub-model, so a register added by any block is seen by all.
			this.Registers = registers ?? new List<Register>();

			foreach (PropertyInfo property in this.GetType().GetProperties(PROPERTY_FLAGS))
			{
				// Abstract types cannot be instantiated, and read-only or indexer properties
				// cannot take a built value, so they are skipped.
				if (!property.CanWrite || property.GetIndexParameters().Length > 0 || property.PropertyType.IsAbstract)
					continue;

				if (typeof(CompressorVariableBase).IsAssignableFrom(property.PropertyType))
					this.BuildVariable(property);
				else if (typeof(CompressorModelBase).IsAssignableFrom(property.PropertyType))
					this.BuildSubModel(property);
			}
		}

		private void BuildVariable(PropertyInfo property)
		{
			UseRegister[] uses = (UseRegister[])Attribute.GetCustomAttributes(property, typeof(UseRegister), true);
			SetProperty[] sets = (SetProperty[])Attribute.GetCustomAttributes(property, typeof(SetProperty), true);
			// A variable property with neither attribute is left untouched, not created.
			if (uses.Length == 0 && sets.Length == 0)
				return;

			// The true argument lets a non-public parameterless constructor be used.
			CompressorVariableBase variable = (CompressorVariableBase)Activator.CreateInstance(property.PropertyType, true);
			variable.Name = property.Name;
			variable.NameKey = property.Name;

			foreach (SetProperty set in sets)
			{
				PropertyInfo target = variable.GetType().GetProperty(set.Name, PROPERTY_FLAGS);
				if (null == target || !target.CanWrite)
					continue;
				object value = set.Value;
				// Convert.ChangeType turns, for example, an int attribute value into a float
				// property; a null value or one already of the property's type is set as given.
				if (null != value && !target.PropertyType.IsInstanceOfType(value))
					value = Convert.ChangeType(value, target.PropertyType);
				target.SetValue(variable, value);
			}

			foreach (UseRegister use in uses)
			{
				Register register = this.GetOrAddRegister(use);
				register.Targets.Add(variable);

				// With no Name, the variable's default register property gets the register; a
				// missing, read-only or non-Register property is left unset.
				PropertyInfo target = variable.GetType().GetProperty(use.Name ?? UseRegister.DEFAULT_PROPERTYNAME, PROPERTY_FLAGS);
				if (null != target && target.CanWrite && target.PropertyType == typeof(Register))
					target.SetValue(variable, register);

				// The first register becomes the main one, and any later use marked MainRegister
				// replaces it, so the last marked use wins.
				if (use.MainRegister || null == variable.mainRegister)
				{
					variable.mainRegister = register;
					variable.ParameterType = use.RegisterType;
				}
				if (!String.IsNullOrEmpty(use.ShowFromFWVersionString))
					variable.ShowFromFWVersion = Version.Parse(use.ShowFromFWVersionString);
				if (!String.IsNullOrEmpty(use.HideFromFWVersionString))
					variable.HideFromFWVersion = Version.Parse(use.HideFromFWVersionString);

				// Register types other than the four handled below leave the special addresses
				// unchanged.
				this.SetSpecialAddress(use.RegisterType, use.Address);
			}

			variable.userRegisterUpdate = this.OnUserRegisterUpdate;
			property.SetValue(this, variable);
			this.parameters.Add(variable);
		}

		/// <summary>
		/// Finds the shared register at the address or adds a new one. A register that is already
		/// there keeps its access levels unless it still holds the defaults.
		/// </summary>
		private Register GetOrAddRegister(UseRegister use)
		{
			Register register = this.GetRegisterByAddress(use.Address);
			if (null == register)
			{
				register = new Register { Address = use.Address };
				this.Registers.Add(register);
			}
			// Only fields still at their defaults take the attribute's values, so the first use of
			// an address fixes them; ReadWriteDifferent is ORed, so one use marked true keeps it
			// true.
			if (register.ReadRestrictionLevel == Register.DEFAULT_READRESTRICTIONLEVEL)
				register.ReadRestrictionLevel = use.ReadRestrictionLevel;
			if (register.WriteRestrictionLevel == Register.DEFAULT_WRITERESTRICTIONLEVEL)
				register.WriteRestrictionLevel = use.WriteRestrictionLevel;
			if (register.RegisterType == SpecialRegisterType.None)
				register.RegisterType = use.RegisterType;
			if (register.OEMDisplay == default(OEMDisplayLevel))
				register.OEMDisplay = use.OEMDisplay;
			register.ReadWriteDifferent |= use.ReadWriteDifferent;
			return register;
		}

		private void SetSpecialAddress(SpecialRegisterType type, ushort address)
		{
			switch (type)
			{
				case SpecialRegisterType.AccessCode:
					accessCodeInputAddress = address;
					break;
				case SpecialRegisterType.AccessLevel:
					sourcePrivilegeInputAddress = address;
					break;
				case SpecialRegisterType.RS485Address:
					modbusSlaveIdAddress = address;
					break;
				case SpecialRegisterType.UnitsMode:
					unitSystemIdAddress = address;
					break;
			}
		}

		private void BuildSubModel(PropertyInfo property)
		{
			// A sub-model type without a List<Register> constructor is skipped, leaving its
			// property as it was.
			ConstructorInfo constructor = property.PropertyType.GetConstructor(PROPERTY_FLAGS, null, new[] { typeof(List<Register>) }, null);
			if (null == constructor)
				return;

			CompressorModelBase subModel = (CompressorModelBase)constructor.Invoke(new object[] { this.Registers });
			subModel.UserRegisterUpdate += this.OnUserRegisterUpdate;
			property.SetValue(this, subModel);
			this.subModels.Add(subModel);
		}

		private void OnUserRegisterUpdate(Register register)
		{
			// Once disposed, updates from variables or sub-models that still call in are dropped.
			if (!this.disposed)
				this.UserRegisterUpdate?.Invoke(register);
		}

		public Register GetRegisterByAddress(ushort address)
		{
			return this.Registers.FirstOrDefault(r => r.Address == address);
		}

		/// <summary>
		/// Finds a variable of this block, or of its sub-models, by its NameKey.
		/// </summary>
		public CompressorVariableBase GetParameterByNameKey(string nameKey)
		{
			// This block's own variables are searched first, then the sub-models depth-first in
			// build order; null when none matches.
			return this.parameters.FirstOrDefault(p => p.NameKey == nameKey)
				?? this.subModels.Select(m => m.GetParameterByNameKey(nameKey)).FirstOrDefault(p => null != p);
		}

		protected void OnPropertyChanged(string propertyName)
		{
			this.propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Stops the user updates of this block and its sub-models.
		/// </summary>
		public virtual void Dispose()
		{
			// A second call does nothing.
			if (this.disposed)
				return;
			this.disposed = true;
			foreach (CompressorVariableBase parameter in this.parameters)
				parameter.userRegisterUpdate = null;
			foreach (CompressorModelBase subModel in this.subModels)
			{
				// Detaching before disposing keeps a sub-model's later updates from reaching this
				// block.
				subModel.UserRegisterUpdate -= this.OnUserRegisterUpdate;
				subModel.Dispose();
			}
		}
	}
}
