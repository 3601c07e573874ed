using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;

using BraleRio.Model.UnitConversion;
using BraleRio.Model.UnitConversion.Types;
using BraleRio.Remote;
using BraleRio.Compressors.Constants;
using Logging;

namespace BraleRio.Compressors
{
    /// <summary>
    /// Synchronized functions for calibrating bearing when needed.
    /// </summary>
    public class BearingCalibrationSupport
    {
        #region Members
        public enum SampleType
        {
            None,
            Radial,
            Axial,
            Both
        }

        /// <summary>
        /// How many seconds to sample for validation.
        /// </summary>
        protected const int ANALYSIS_SAMPLE_TIME = 10;

        /// <summary>
        /// Threshold for detecting axial shaft movement during calibration.
        /// </summary>
        protected const float TOLERANCE_CALIBRATION_AXIAL = 0.97f;

        /// <summary>
        /// Threshold for detecting radial shaft movement during calibration.
        /// </summary>
        protected const float TOLERANCE_CALIBRATION_RADIAL = 0.10f;

        /// <summary>
        /// Threshold for detecting radial shaft movement during validation.
        /// </summary>
        protected const float TOLERANCE_VALIDATION = 1.0f;

        /// <summary>
        /// How many milliseconds to wait after signaling the thread to quit.
        /// </summary>
        protected const int THREAD_JOIN_DELAY = 2000;

        /// <summary>
        /// How many milliseconds to wait for interlock to be activated when bearing calibration is attempted
        /// </summary>
        public const int TIMEOUT_INTERLOCK = 30000;

        /// <summary>
        /// How many milliseconds to wait for the mode to change when bearing calibration is attempted
        /// </summary>
        public const int TIMEOUT_MODECHANGE = 2000;

        /// <summary>
        /// Name of the file that stores the bearing calibration report settings in.
        /// </summary>
        public const string FILENAME_BEARINGCALIBRATION_PARA = "BearingCalibrationReportParameters.xml";

        /// <summary>
        /// Triggers when the calibration thread changes state.
        /// </summary>
        public event CalibrationUpdateDelegate CalibrationStateChanged;

        /// <summary>
        /// Triggers when a sampled data set is ready.
        /// </summary>
        public event SampleCompleteDelegate SampleComplete;

        /// <summary>
        /// Triggers when a validation check fails.
        /// </summary>
        public event ValidationCheckDelegate ValidationCheckFailed;

        /// <summary>
        /// Triggers when a validation check passes.
        /// </summary>
        public event ValidationCheckDelegate ValidationCheckPassed;

        /// <summary>
        /// Triggers when the calibration sequence wants to append a new comment to be logged.
        /// </summary>
        public event AddCommentDelegate AddCalibrationComment;
        #endregion Members

        #region Properties
        /// <summary>
        /// Contains the general reference to the BearingInfo instance (shared across different streams).
        /// </summary>
        public CompressorBearingInfo BearingInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Contains the general reference to the CompressorControl instance (shared across different streams).
        /// </summary>
        public CompressorControl ControlInfo
        {
            get;
            set;
        }

        #region Axial
        /// <summary>Maximum acceptable gain for axial bearing calibration.</summary>
        public float Validation_AxialMax = 1.10f;
        /// <summary>Minimum acceptable gain for axial bearing calibration.</summary>
        public float Validation_AxialMin = 0.90f;
        #endregion Axial
        #region Radial
        /// <summary>Maximum acceptable gain for radial bearing calibration.</summary>
        public float Validation_RadialMax = 1.02f;
        /// <summary>Minimum acceptable gain for radial bearing calibration.</summary>
        public float Validation_RadialMin = 0.98f;
        /// <summary>Maximum acceptable average gain value for radial value means.</summary>
        public float Validation_RadialAvgMean = 1.013f;
        /// <summary>Maximum acceptable peak value of the radial average values.</summary>
        public float Validation_RadialAvgPeak = 100.0f;
        #endregion Radial
        #region Validation of previous values
        /// <summary>
        /// Tolerance range for Last calibration cell B & D values. Multiplied by 100 to use it as percentage value.
        /// </summary>
        public float Validation_SettingDiff = 0.038f;
        #endregion Validation of previous values
        #region Offset Hardware (Axial)
        /// <summary>Last calibration stored cell B compare to latest calibration cell B - Axial amplifier</summary>
        public float Validation_OffsetHardSoftAxial_CB = 0.038f;
        /// <summary>Last calibration stored cell B compare to latest calibration cell B - Axial amplifier</summary>
        public float Validation_OffsetHardSoftAxial_BB = 0.028f;
        #endregion Offset Hardware (Axial)
        #region Offset Hardware (Radial)
        /// <summary>Last calibration stored cell D compare to latest calibration cell D - Radial amplifier</summary>
        public float Validation_OffsetHardSoftRadial_CB = 0.038f;
        /// <summary>Last calibration stored cell D compare to latest calibration cell D - Radial amplifier</summary>
        public float Validation_OffsetHardSoftRadial_BB = 0.028f;
        #endregion Offset Hardware (Radial)

        /// <summary>
        /// Stores the calibration execution thread.
        /// </summary>
        private Thread m_hCalibrationThread = null;
        #endregion Properties

        #region Constructor
        public BearingCalibrationSupport()
        {
        }
        #endregion Constructor

        #region Event handling
        public void ClearEventHandlers()
        {
            CalibrationStateChanged = null;
            SampleComplete = null;
            ValidationCheckFailed = null;
            ValidationCheckPassed = null;
        }
        #endregion Event handling

        #region Calibration helper
        /// <summary>
        /// Starts the remote thread, loads the updated calibration configuration file and passes 
        /// all the setup details to the new thread.
        /// </summary>
        /// <param name="connection">Connection instance to the remote unit to be used.</param>
        /// <param name="size">How many samples per block.</param>
        /// <param name="offset">Initial offset into the remote register to read from.</param>
        /// <param name="steps">How many blocks to process before aborting.</param>
        public void StartCalibrationThread(RemoteCompressorBase connection, byte size, ushort offset, ushort steps)
        {
            Configuration xmlConf;

            var configFileMap = new ExeConfigurationFileMap();
            // The parameter file is looked up in the current working directory, not the
            // executable's folder. If the process is started from elsewhere, the file is not found
            // there.
            configFileMap.ExeConfigFilename = Environment.CurrentDirectory + "\\" + FILENAME_BEARINGCALIBRATION_PARA;

            // Opening the application's own configuration first leaves xmlConf non-null when the
            // mapped open throws. The lookups below then read that file's appSettings instead.
            xmlConf = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            try
            {
                xmlConf = ConfigurationManager.OpenMappedExeConfiguration(configFileMap, ConfigurationUserLevel.None);
            }
            catch (ConfigurationErrorsException e)
            {
                Logging.Logging.Fatal("Bearing Calibration Report Configuration Open Error exception.", e);
            }

            try
            {
                #region Update General Min/Max Gain Values for Acceptance
                // Axial
                Validation_AxialMax =
                    float.Parse(xmlConf.AppSettings.Settings["Validation_AxialMax"].Value,
                                        new CultureInfo("en-US"));
                Validation_AxialMin =
                    float.Parse(xmlConf.AppSettings.Settings["Validation_AxialMin"].Value,
                                        new CultureInfo("en-US"));

                // Radial
                Validation_RadialMax =
                    float.Parse(xmlConf.AppSettings.Settings["Validation_RadialMax"].Value,
                                        new CultureInfo("en-US"));
                Validation_RadialMin =
                    float.Parse(xmlConf.AppSettings.Settings["Validation_RadialMin"].Value,
                                        new CultureInfo("en-US"));

                // Radial average mean and peak values
                Validation_RadialAvgMean =
                    float.Parse(xmlConf.AppSettings.Settings["Validation_RadialAvgMean"].Value,
                                        new CultureInfo("en-US"));
                Validation_RadialAvgPeak =
                    float.Parse(xmlConf.AppSettings.Settings["Validation_RadialAvgPeak"].Value,
                                        new CultureInfo("en-US"));
                #endregion Update General Min/Max Gain Values for Acceptance

                #region Last calibration stored - tolerance range for Last calibration cell B & D values
                Validation_SettingDiff =
                    float.Parse(xmlConf.AppSettings.Settings["Validation_SettingDiff"].Value,
                                        new CultureInfo("en-US"));
                #endregion Last calibration stored - acceptable gain value range

                #region Offset Hardware (Axial)
                Validation_OffsetHardSoftAxial_CB = 
                    float.Parse(xmlConf.AppSettings.Settings["Validation_OffsetHardSoftAxial_CB"].Value,
                                        new CultureInfo("en-US"));
                Validation_OffsetHardSoftAxial_BB =
                    float.Parse(xmlConf.AppSettings.Settings["Validation_OffsetHardSoftAxial_BB"].Value,
                                        new CultureInfo("en-US"));
                #endregion Offset Hardware (Axial)

                #region Offset Hardware (Radial)
                Validation_OffsetHardSoftRadial_CB =
                    float.Parse(xmlConf.AppSettings.Settings["Validation_OffsetHardSoftRadial_CB"].Value,
                                        new CultureInfo("en-US"));
                Validation_OffsetHardSoftRadial_BB =
                    float.Parse(xmlConf.AppSettings.Settings["Validation_OffsetHardSoftRadial_BB"].Value,
                                        new CultureInfo("en-US"));
                #endregion Offset Hardware (Radial)
            }

            catch (NullReferenceException e)
            {
                Logging.Logging.Fatal("Bearing Calibration Report Configuration Null reference exception.", e);
            }

            catch (FormatException e)
            {
                Logging.Logging.Error("Error parsing calibration configuration xml. Using default values insted.", e);
            }

            // The thread is started even when loading the configuration failed, so calibration
            // then runs with the default limits.
            StartThread(
                new CalibrationThreadParameters(connection, size, offset, steps),
                new ParameterizedThreadStart(BearingCalibration)
                );            
        }

        /// <summary>
        /// Starts the remote thread and passes all the setup details to the new thread.
        /// </summary>
        /// <param name="connection">Connection instance to the remote unit to be used.</param>
        public void StartValidation(RemoteCompressorBase connection)
        {
            StartThread(
                new CalibrationThreadParameters(connection),
                new ParameterizedThreadStart(StartBearingValidation)
                );
        }

        public void StopCalibration()
        {
            StopThread();
        }

        public void StopValidation()
        {
            StopThread();
        }
        #endregion Calibration helper

        #region Thread Handling
        /// <summary>
        /// Starts a new thread ensuring that no other thread is already running first.
        /// </summary>
        /// <param name="parameters">The calibration thread parameters.</param>
        /// <param name="target">The method to be called as the new thread.</param>
        protected void StartThread(CalibrationThreadParameters parameters, ParameterizedThreadStart target)
        {
            bool bThreadRunning;

            // A second start is ignored without notice while a calibration or validation thread is
            // alive. Only one sequence runs at a time.
            bThreadRunning = (m_hCalibrationThread != null && m_hCalibrationThread.IsAlive);

            if (!bThreadRunning)
            {
                m_hCalibrationThread = new Thread(target);
                m_hCalibrationThread.Start(parameters);
            }
        }

        /// <summary>
        /// Stops the current running thread.
        /// </summary>
        protected void StopThread()
        {
            bool bThreadRunning;

            bThreadRunning = (m_hCalibrationThread != null && m_hCalibrationThread.IsAlive);

            if (bThreadRunning)
            {
                // Thread.Abort raises ThreadAbortException inside the sequence. That lets its
                // catch and finally blocks reset the calibration control and report the cancelled
                // state.
                m_hCalibrationThread.Abort();
                // Waits at most THREAD_JOIN_DELAY ms. The reference is cleared even if the thread
                // is still running cleanup, so a new start can overlap it.
                m_hCalibrationThread.Join(THREAD_JOIN_DELAY);
                m_hCalibrationThread = null;
            }
        }
        #endregion Thread Handling

        #region Bearing calibration thread code

        #region Generalized code for Bearing Calibration thread
        /// <summary>
        /// Runs the bearing calibration sequence.
        /// </summary>
        /// <param name="args">Call parameter, contains an instance of CalibrationThreadParameters</param>
        private void BearingCalibration(object args)
        {
            CalibrationThreadParameters hParameters = (CalibrationThreadParameters)args;
            CalibrationThreadState hState = CalibrationThreadState.None;
            object hPreviousMode = null;
            try
            {
                ChangeState(CalibrationThreadState.Started, hParameters);

                // Saved before any mode change so it can be restored at the end. If this read
                // throws, the value stays null and the mode is not restored.
                hPreviousMode = ControlInfo.ControlMode.Value;

                // update required parameters for calibration
                hParameters.RemoteConnection.UpdateRegisters(
                    BearingInfo.BearingCalibration_ForceCurrentRadial.Address,
                    BearingInfo.BearingCalibration_ForceCurrentAxial.Address);
                ChangeState(CalibrationThreadState.PhaseInitialization, hParameters);

                // wait for interlock up to TIMEOUT_INTERLOCK
                hParameters.RemoteConnection.WaitForParameter(
                        ControlInfo.InterlockStatus,
                        TIMEOUT_INTERLOCK,
                        (object check) => (InterlockStates)check == 0);
                ChangeState(CalibrationThreadState.PhaseInterlockActivated, hParameters);

                // wait to go to calibration mode up to TIMEOUT_MODECHANGE
                ControlInfo.ControlMode.Value = ControlModes.Calibration;
                hParameters.RemoteConnection.WaitForParameter(
                       ControlInfo.ControlMode,
                       TIMEOUT_MODECHANGE,
                       (object check) => (ControlModes)check == ControlModes.Calibration);

                ChangeState(CalibrationThreadState.Phase1, hParameters);
                // The shaft state must be confirmed before the capture starts. A failure is turned
                // into a timeout and ends the sequence through the general exception path.
                if (!BearingInfo.SetShaftState(hParameters.RemoteConnection, false, true))
                {
                    throw new TimeoutException();
                }

                // Stop polling.
                hParameters.RemoteConnection.PollingEnabled = false;

                // Set to End in the finally block on every exit, including abort and exceptions.
                BearingInfo.CalibrationControl.Value = CalibrationControlMode.Start;
                hParameters.CurrentStep = 1;
                while (hParameters.CurrentStep <= hParameters.Steps)
                {
                    SampleType eRequestedSampleType;
                    int iConsecutiveIdleSteps;

                    eRequestedSampleType = SampleType.None;
                    iConsecutiveIdleSteps = 0;

                    ChangeState(CalibrationThreadState.Phase1_Processing_Capture_Started, hParameters);

                    while (true)
                    {
                        SampleType eShaftMovementType = SampleType.None;

                        BearingInfo.UpdateBearingAndOrbitData(hParameters.RemoteConnection);

                        if (BearingInfo.IsShaftMovingRadially(TOLERANCE_CALIBRATION_RADIAL))
                        {
                            ChangeState(CalibrationThreadState.Phase1_Processing_RadialMovement, hParameters);
                            eShaftMovementType = SampleType.Radial;
                        }

                        if (BearingInfo.IsShaftMovingAxially(TOLERANCE_CALIBRATION_AXIAL))
                        {
                            ChangeState(CalibrationThreadState.Phase1_Processing_AxialMovement, hParameters);
                            // Added to a radial movement found above, which gives Both.
                            eShaftMovementType |= SampleType.Axial;
                        }

                        // shaft movement ceased compared to the previous sample
                        if (eShaftMovementType < eRequestedSampleType)
                        {
                            break;
                        }

                        // error!
                        if (eRequestedSampleType == SampleType.None && iConsecutiveIdleSteps > 50)
                        {
                            throw new TimeoutException("Too many idle samples, aborting!");
                        }

                        // SampleType is not marked [Flags], yet SampleOrbitData tests it bitwise.
                        // Both = 3 covers Radial = 1 and Axial = 2, and None = 0 covers neither.
                        eRequestedSampleType = eShaftMovementType;
                        hParameters.RemoteConnection.TryRemoteOperation(
                            () => SampleOrbitData(hParameters, eRequestedSampleType));

                        iConsecutiveIdleSteps++;
                    }

                    // This state is only stored; it is reported once, after the registers are
                    // refreshed below.
                    hState = CalibrationThreadState.Phase1_Processing_Capture_Finished;

                    hParameters.CurrentStep++;
                }
            }

            catch (ThreadAbortException)
            {
                Logging.Logging.Warn("Bearing Calibration cancelled by user.");
                hState = CalibrationThreadState.PhaseCancelled;
            }

            catch (Exception e)
            {
                Logging.Logging.Fatal("Bearing Calibration sequence encountered unhandled exception.", e);
                Logging.Logging.FatalFormat("Stack trace: {0}", e.StackTrace);
                hState = CalibrationThreadState.PhaseException;
            }

            finally
            {
                // Always ends calibration on the unit and reports the finish phase. It then waits
                // for queued sample handlers before anything else continues.
                BearingInfo.CalibrationControl.Value = CalibrationControlMode.End;
                ChangeState(CalibrationThreadState.Phase_Finish, hParameters);

                hParameters.WaitForCompletion();

            }

            // Runs only after the try/finally completes normally. A ThreadAbortException is raised
            // again at the end of the finally, so on abort this and the mode restore are skipped.
            hParameters.RemoteConnection.PollingEnabled = true;

            hParameters.RemoteConnection.UpdateRegisters(BearingInfo.StoredCalibration_TimeStamp.Address, BearingInfo.LatestCalibration_AX_Offset_Hardware.Address);
            BearingInfo.UpdateBearingAndOrbitData(hParameters.RemoteConnection);

            ChangeState(hState, hParameters);

            // restore the previous control mode
            if (hPreviousMode != null)
            {
                ControlInfo.ControlMode.Value = hPreviousMode;
            }
        }
        #endregion Generalized code for Bearing Calibration thread

        #region Sample Orbit Data helper
        /// <summary>
        /// Reads in the orbit data and passes it to the listeners on a worker thread.
        /// </summary>
        /// <param name="parameters">Thread parameters, this thread's internal context.</param>
        /// <param name="sampleType">Type of sample to grab.</param>
        /// <returns>Object containing arrays for each sample collected.</returns>
        public OrbitSampleData SampleOrbitData(CalibrationThreadParameters parameters, SampleType sampleType)
        {
            OrbitSampleData hSampleData = new OrbitSampleData(parameters);

            // Tested bitwise, so Both loads the radial and the axial data.
            bool includeRadial = ((sampleType & SampleType.Radial) == SampleType.Radial);

            // trigger "load data now"
            BearingInfo.OrbitDataTrigger.Value = true;

            if (includeRadial)
            {
                hSampleData.Data_FrontX = parameters.RemoteConnection.ReadHoldingRegisters((ushort)(BearingInfo.FrontRadialXOrbitValues.Address + parameters.SampleOffset), parameters.SampleSize);
                hSampleData.Data_FrontY = parameters.RemoteConnection.ReadHoldingRegisters((ushort)(BearingInfo.FrontRadialYOrbitValues.Address + parameters.SampleOffset), parameters.SampleSize);
                hSampleData.Data_RearX = parameters.RemoteConnection.ReadHoldingRegisters((ushort)(BearingInfo.RearRadialXOrbitValues.Address + parameters.SampleOffset), parameters.SampleSize);
                hSampleData.Data_RearY = parameters.RemoteConnection.ReadHoldingRegisters((ushort)(BearingInfo.RearRadialYOrbitValues.Address + parameters.SampleOffset), parameters.SampleSize);

                // Only the front average is filled. Data_RearAverage is not assigned here.
                hSampleData.Data_FrontAverage = ((CompressorVariable<ushort>)BearingInfo.OrbitRadius_FR_Offset).Source.Value;
            }

            bool includeAxial = ((sampleType & SampleType.Axial) == SampleType.Axial);

            if (includeAxial)
            {
                hSampleData.Data_Axial = parameters.RemoteConnection.ReadHoldingRegisters((ushort)(BearingInfo.AxialDisplacementValues.Address + parameters.SampleOffset), parameters.SampleSize);
            }

            // The force values are read for every sample type, including None.
            hSampleData.Data_ForceAX = ((CompressorVariable<float>)BearingInfo.ForceAX).Source.Value;
            hSampleData.Data_ForceRX = ((CompressorVariable<float>)BearingInfo.ForceRX).Source.Value;
            hSampleData.Data_ForceFX = ((CompressorVariable<float>)BearingInfo.ForceFX).Source.Value;
            hSampleData.Data_ForceFY = ((CompressorVariable<float>)BearingInfo.ForceFY).Source.Value;
            hSampleData.Data_ForceRY = ((CompressorVariable<float>)BearingInfo.ForceRY).Source.Value;

            hSampleData.EndTime = DateTime.Now;

            // do not issue any data evaluation threads unless requested or if no listeners are present
            if (sampleType != SampleType.None && (SampleComplete != null))
            {
                // define data analysis thread
                hSampleData.BeginSampleHandler();

                ThreadPool.QueueUserWorkItem((object xState) =>
                    {
                        hSampleData.WaitForOtherSamples();

                        // Checked again because listeners may have been removed after the sample
                        // was queued.
                        if (SampleComplete != null)
                        {
                            SampleComplete(hSampleData);
                        }

                        parameters.EndSampleHandler();
                    });
            }

            return hSampleData;
        }
        #endregion Sample Orbit Data helper

        #region Calibration thread management
        /// <summary>
        /// Changes the current thread's state.
        /// </summary>
        /// <param name="newState">The new thread state.</param>
        /// <param name="parameters">Thread parameters, this thread's internal context.</param>
        /// <returns>The new thread state.</returns>
        protected CalibrationThreadState ChangeState(CalibrationThreadState newState, CalibrationThreadParameters parameters)
        {
            // The handlers run on the calibration thread, not the UI thread.
            if (CalibrationStateChanged != null)
            {
                CalibrationStateChanged(newState, parameters);
            }

            return newState;
        }
        #endregion Calibration thread management

        #endregion Bearing calibration thread code

        #region Bearing validation thread code
        /// <summary>
        /// Runs the bearing validation sequence and restores the previous control mode afterwards.
        /// </summary>
        /// <param name="args">Call parameter, contains an instance of CalibrationThreadParameters</param>
        private void StartBearingValidation(object args)
        {
            object hPreviousMode = null;
            CalibrationThreadParameters hParameters = (CalibrationThreadParameters)args;

            try
            {
                hPreviousMode = ControlInfo.ControlMode.Value;

                BearingValidation(hParameters);
            }

            catch (ThreadAbortException)
            {
                ChangeState(CalibrationThreadState.PhaseCancelled, hParameters);
                Logging.Logging.Warn("Validation cancelled by user.");
            }

            catch (Exception e)
            {
                Logging.Logging.Fatal("Validation sequence encountered unhandled exception.", e);
                Logging.Logging.FatalFormat("Stack trace: {0}", e.StackTrace);
                ChangeState(CalibrationThreadState.Phase2_Failed, hParameters);
            }

            // This runs outside any finally. An abort raised again after its catch skips the
            // restore.
            if (hPreviousMode != null)
            {
                ControlInfo.ControlMode.Value = hPreviousMode;
            }
        }

        /// <summary>
        /// Performs one iteration of bearing validation sequence.
        /// </summary>
        /// <param name="hParameters">Calibration thread context.</param>
        /// <returns>The final thread state.</returns>
        private CalibrationThreadState BearingValidation(CalibrationThreadParameters hParameters)
        {
            CalibrationThreadState hState = CalibrationThreadState.Phase2_Failed;
            List<float[]> vValidationSamples = new List<float[]>();

            ChangeState(CalibrationThreadState.Phase1_Validation, hParameters);

            hParameters.RemoteConnection.UpdateRegisters(BearingInfo.StoredCalibration_TimeStamp.Address, BearingInfo.LatestCalibration_AX_Offset_Hardware.Address);

            // Gain and offset checks are skipped only when a latest calibration exists and all its
            // hardware offsets are zero.
            if (!LatestCalibrationHasNoOffsets())
            {
                hParameters.RemoteConnection.UpdateRegisters(BearingInfo.BearingCalibration_AxialGain_Min.Address, BearingInfo.BearingCalibration_RadialGain_Max.Address);

                float fAX_Gain_Store;
                float fFRX_Gain_Store;
                float fFRY_Gain_Store;
                float fRRX_Gain_Store;
                float fRRY_Gain_Store;

                // validation parameters
                fAX_Gain_Store = (float)BearingInfo.StoredCalibration_AX_Gain.Value;
                fFRX_Gain_Store = (float)BearingInfo.StoredCalibration_FRX_Gain.Value;
                fFRY_Gain_Store = (float)BearingInfo.StoredCalibration_FRY_Gain.Value;
                fRRX_Gain_Store = (float)BearingInfo.StoredCalibration_RRX_Gain.Value;
                fRRY_Gain_Store = (float)BearingInfo.StoredCalibration_RRY_Gain.Value;
                // The latest gains take the place of the stored ones when a latest timestamp is
                // set.
                if (BearingInfo.LatestCalibration_TimeStamp.Date.Value != 0)
                {
                    fAX_Gain_Store = (float)BearingInfo.LatestCalibration_AX_Gain.Value;
                    fFRX_Gain_Store = (float)BearingInfo.LatestCalibration_FRX_Gain.Value;
                    fFRY_Gain_Store = (float)BearingInfo.LatestCalibration_FRY_Gain.Value;
                    fRRX_Gain_Store = (float)BearingInfo.LatestCalibration_RRX_Gain.Value;
                    fRRY_Gain_Store = (float)BearingInfo.LatestCalibration_RRY_Gain.Value;
                }
                // Limits from the unit are rounded to 2 decimals before comparing. Example: 0.8999
                // becomes 0.90.
                ValidateSetting(CalibrationValidationCheck.AxialGain, fAX_Gain_Store,
                    RoundFloatValue((float)BearingInfo.BearingCalibration_AxialGain_Min.Value, 2),
                    RoundFloatValue((float)BearingInfo.BearingCalibration_AxialGain_Max.Value, 2),
                    float.NaN, null);
                ValidateSetting(CalibrationValidationCheck.FrontRadialGainX, fFRX_Gain_Store,
                    RoundFloatValue((float)BearingInfo.BearingCalibration_RadialGain_Min.Value, 2),
                    RoundFloatValue((float)BearingInfo.BearingCalibration_RadialGain_Max.Value, 2),
                    float.NaN, null);
                ValidateSetting(CalibrationValidationCheck.FrontRadialGainY, fFRY_Gain_Store,
                    RoundFloatValue((float)BearingInfo.BearingCalibration_RadialGain_Min.Value, 2),
                    RoundFloatValue((float)BearingInfo.BearingCalibration_RadialGain_Max.Value, 2),
                    float.NaN, null);
                ValidateSetting(CalibrationValidationCheck.RearRadialGainX, fRRX_Gain_Store,
                    RoundFloatValue((float)BearingInfo.BearingCalibration_RadialGain_Min.Value, 2),
                    RoundFloatValue((float)BearingInfo.BearingCalibration_RadialGain_Max.Value, 2),
                    float.NaN, null);
                ValidateSetting(CalibrationValidationCheck.RearRadialGainY, fRRY_Gain_Store,
                    RoundFloatValue((float)BearingInfo.BearingCalibration_RadialGain_Min.Value, 2),
                    RoundFloatValue((float)BearingInfo.BearingCalibration_RadialGain_Max.Value, 2),
                    float.NaN, null);

                // Validate calibration cell B, D if Hardware and Soft offset values don't align
                if (BearingInfo.StoredCalibration_TimeStamp.Date.Value != 0
                    && BearingInfo.LatestCalibration_TimeStamp.Date.Value != 0)
                {
                    float fOffsetLimitRadial;
                    float fOffsetLimitAxial;
                    float fAX_Offset_Diff, fFRX_Offset_Diff, fFRY_Offset_Diff, fRRX_Offset_Diff, fRRY_Offset_Diff;

                    ValidateGainDifference(CalibrationValidationCheck.AxialGainDiff, BearingInfo.StoredCalibration_AX_Gain, BearingInfo.LatestCalibration_AX_Gain);
                    ValidateGainDifference(CalibrationValidationCheck.FrontRadialGainXDiff, BearingInfo.StoredCalibration_FRX_Gain, BearingInfo.LatestCalibration_FRX_Gain);
                    ValidateGainDifference(CalibrationValidationCheck.FrontRadialGainYDiff, BearingInfo.StoredCalibration_FRY_Gain, BearingInfo.LatestCalibration_FRY_Gain);
                    ValidateGainDifference(CalibrationValidationCheck.RearRadialGainXDiff, BearingInfo.StoredCalibration_RRX_Gain, BearingInfo.LatestCalibration_RRX_Gain);
                    ValidateGainDifference(CalibrationValidationCheck.RearRadialGainYDiff, BearingInfo.StoredCalibration_RRY_Gain, BearingInfo.LatestCalibration_RRY_Gain);

                    // AddCalibrationComment is called without a null check. It throws
                    // NullReferenceException when no handler is attached.
                    AddCalibrationComment(BraleRioFormatting.GetString("CalibrationComment_ValidatingLatest"));

                    // Set soft offset threshold values depending on the compressor model
                    if (BearingInfo.CompressorModel.Value.ToString() == "1")
                    {
                        fOffsetLimitRadial = Validation_OffsetHardSoftRadial_CB;
                        fOffsetLimitAxial = Validation_OffsetHardSoftAxial_CB;
                    }
                    else
                    {
                        fOffsetLimitRadial = Validation_OffsetHardSoftRadial_BB;
                        fOffsetLimitAxial = Validation_OffsetHardSoftAxial_BB;
                    }

                    // The difference is the change in the soft offset minus the change in the
                    // hardware offset. Example: hardware moves +0.02 and soft moves +0.03, giving
                    // 0.01. This must stay within ±limit.
                    fAX_Offset_Diff = -((float)BearingInfo.LatestCalibration_AX_Offset_Hardware.Value - (float)BearingInfo.StoredCalibration_AX_Offset_Hardware.Value)
                                    + ((float)BearingInfo.LatestCalibration_AX_Offset.Value - (float)BearingInfo.StoredCalibration_AX_Offset.Value);
                    fFRX_Offset_Diff = -((float)BearingInfo.LatestCalibration_FRX_Offset_Hardware.Value - (float)BearingInfo.StoredCalibration_FRX_Offset_Hardware.Value)
                                    + ((float)BearingInfo.LatestCalibration_FRX_Offset.Value - (float)BearingInfo.StoredCalibration_FRX_Offset.Value);
                    fFRY_Offset_Diff = -((float)BearingInfo.LatestCalibration_FRY_Offset_Hardware.Value - (float)BearingInfo.StoredCalibration_FRY_Offset_Hardware.Value)
                                    + ((float)BearingInfo.LatestCalibration_FRY_Offset.Value - (float)BearingInfo.StoredCalibration_FRY_Offset.Value);
                    fRRX_Offset_Diff = -((float)BearingInfo.LatestCalibration_RRX_Offset_Hardware.Value - (float)BearingInfo.StoredCalibration_RRX_Offset_Hardware.Value)
                                    + ((float)BearingInfo.LatestCalibration_RRX_Offset.Value - (float)BearingInfo.StoredCalibration_RRX_Offset.Value);
                    fRRY_Offset_Diff = -((float)BearingInfo.LatestCalibration_RRY_Offset_Hardware.Value - (float)BearingInfo.StoredCalibration_RRY_Offset_Hardware.Value)
                                    + ((float)BearingInfo.LatestCalibration_RRY_Offset.Value - (float)BearingInfo.StoredCalibration_RRY_Offset.Value);

                    // Axial Validation
                    ValidateSetting(CalibrationValidationCheck.AxialOffset, fAX_Offset_Diff,
                        -fOffsetLimitAxial, fOffsetLimitAxial, float.NaN, vValidationSamples);
                    // Radial Validation
                    ValidateSetting(CalibrationValidationCheck.FrontRadialOffsetX, fFRX_Offset_Diff,
                        -fOffsetLimitRadial, fOffsetLimitRadial, float.NaN, vValidationSamples);
                    ValidateSetting(CalibrationValidationCheck.FrontRadialOffsetY, fFRY_Offset_Diff,
                        -fOffsetLimitRadial, fOffsetLimitRadial, float.NaN, vValidationSamples);
                    ValidateSetting(CalibrationValidationCheck.RearRadialOffsetX, fRRX_Offset_Diff,
                        -fOffsetLimitRadial, fOffsetLimitRadial, float.NaN, vValidationSamples);
                    ValidateSetting(CalibrationValidationCheck.RearRadialOffsetY, fRRY_Offset_Diff,
                        -fOffsetLimitRadial, fOffsetLimitRadial, float.NaN, vValidationSamples);
                }
                else
                {
                    if (BearingInfo.StoredCalibration_TimeStamp.Date.Value != 0)
                    {
                        AddCalibrationComment(BraleRioFormatting.GetString("CalibrationComment_ValidatingStored"));
                    }
                    else if (BearingInfo.LatestCalibration_TimeStamp.Date.Value != 0)
                    {
                        AddCalibrationComment(BraleRioFormatting.GetString("CalibrationComment_ValidatingLatestNoStored"));
                    }
                    else
                    {
                        AddCalibrationComment(BraleRioFormatting.GetString("CalibrationComment_ValidatingNoCalibratopm"));
                    }
                }
            }
            else
            {
                AddCalibrationComment(BraleRioFormatting.GetString("CalibrationComment_ValidatingStartup"));
            }

            // set up for validation and restore parameters
            hParameters.CurrentStep = 0;
            hParameters.RemoteConnection.UpdateRegisters(
                    BearingInfo.BearingCalibration_ForceCurrentRadial.Address,
                    BearingInfo.BearingCalibration_ForceCurrentAxial.Address);
            ChangeState(CalibrationThreadState.Phase2, hParameters);

            ControlInfo.ControlMode.Value = ControlModes.Heat;
            hParameters.RemoteConnection.WaitForParameter(
                       ControlInfo.ControlMode,
                       TIMEOUT_MODECHANGE,
                       (object check) => (ControlModes)check == ControlModes.Heat);

            // give 100ms for control to process
            System.Threading.Thread.Sleep(100);
            // With faults present, the state stays Phase2_Failed and no sampling is done.
            if (!HasActiveFaults(hParameters))
            {
                ChangeState(CalibrationThreadState.Phase2_ShaftActivated, hParameters);

                // fix shaft state (if it's not zero, we got a trouble!)
                if (!BearingInfo.SetShaftState(hParameters.RemoteConnection, true, true))
                {
                    throw new TimeoutException();
                }

                BearingInfo.UpdateBearingAndOrbitData(hParameters.RemoteConnection);
                // Sampling only runs when radial movement is detected. Otherwise the result is
                // Phase2_Failed.
                if (BearingInfo.IsShaftMovingRadially(TOLERANCE_VALIDATION))
                {
                    TimeSpan hElapsed;
                    DateTime hBegin;

                    hBegin = DateTime.Now;

                    ChangeState(CalibrationThreadState.Phase2_Running, hParameters);

                    do
                    {
                        // The 12 columns are laid out as front 0..4 and rear 5..9, each group as
                        // x, y, average, force x, force y. Column 10 is axial and 11 is the axial
                        // force. ValidateSampleGroup depends on this order.
                        float[] aSample = new float[12];

                        BearingInfo.UpdateBearingAndOrbitData(hParameters.RemoteConnection);

                        hParameters.RemoteConnection.TryRemoteOperation(() =>
                        {
                            OrbitSampleData sampleData = SampleOrbitData(hParameters, SampleType.Both);

                            aSample[0] = OrbitSampleData.GetSample(sampleData.Data_FrontX, 0);
                            aSample[1] = OrbitSampleData.GetSample(sampleData.Data_FrontY, 0);
                            aSample[2] = sampleData.Data_FrontAverage;
                            aSample[3] = ((CompressorVariable<float>)BearingInfo.ForceFX).Scale * UnitConversionSystemBase.ConvertToFloat_DAC(sampleData.Data_ForceFX);
                            aSample[4] = ((CompressorVariable<float>)BearingInfo.ForceFY).Scale * UnitConversionSystemBase.ConvertToFloat_DAC(sampleData.Data_ForceFY);
                            aSample[5] = OrbitSampleData.GetSample(sampleData.Data_RearX, 0);
                            aSample[6] = OrbitSampleData.GetSample(sampleData.Data_RearY, 0);
                            // SampleOrbitData leaves the rear average unset, so this column holds
                            // whatever the sample object starts with.
                            aSample[7] = sampleData.Data_RearAverage;
                            aSample[8] = ((CompressorVariable<float>)BearingInfo.ForceRX).Scale * UnitConversionSystemBase.ConvertToFloat_DAC(sampleData.Data_ForceRX);
                            aSample[9] = ((CompressorVariable<float>)BearingInfo.ForceRY).Scale * UnitConversionSystemBase.ConvertToFloat_DAC(sampleData.Data_ForceRY);
                            aSample[10] = OrbitSampleData.GetSample(sampleData.Data_Axial, 0);
                            aSample[11] = ((CompressorVariable<float>)BearingInfo.ForceAX).Scale * UnitConversionSystemBase.ConvertToFloat_DAC(sampleData.Data_ForceAX);

                            vValidationSamples.Add(aSample);
                        });

                        hElapsed = DateTime.Now - hBegin;
                    } while (hElapsed.TotalSeconds < ANALYSIS_SAMPLE_TIME);

                    ChangeState(CalibrationThreadState.Phase1, hParameters);

                    // Restore shaft state
                    BearingInfo.SetShaftState(hParameters.RemoteConnection, false, false);

                    ControlInfo.ControlMode.Value = ControlModes.Calibration;

                    ChangeState(CalibrationThreadState.Phase_Finish, hParameters);

                    // Waits for queued handlers before the collected samples are evaluated.
                    hParameters.WaitForCompletion();

                    // Radial FIFO average signal and force validation for front and rear
                    ValidateSampleGroup(vValidationSamples, CalibrationValidationCheck.FrontAverageMean, 0);
                    ValidateSampleGroup(vValidationSamples, CalibrationValidationCheck.RearAverageMean, 5);

                    #region Axial Mean Validation
                    // The axial force mean is checked against the configured axial gain limits.
                    ValidateSetting(CalibrationValidationCheck.AxialMean, Mean(vValidationSamples, 11), Validation_AxialMin, Validation_AxialMax, float.NaN, vValidationSamples);
                    #endregion Axial Mean Validation

                    hState = CalibrationThreadState.Phase2_OK;
                }
            }

            return ChangeState(hState, hParameters);
        }
        #endregion Bearing validation thread code

        #region Bearing validation thread helper
        /// <summary>
        /// Checks the bearing and control fault registers and informs the user if faults are present.
        /// </summary>
        /// <param name="parameters">Parameters set for this validation.</param>
        /// <returns>True if faults are present.</returns>
        private bool HasActiveFaults(CalibrationThreadParameters parameters)
        {
            ushort[] wordValue;
            bool bFaultsPresent = false;

            // The cast assumes the connection's model is Compressor_Full. Any other model throws
            // InvalidCastException.
            wordValue = parameters.RemoteConnection.ReadHoldingRegisters(((Compressor_Full)parameters.RemoteConnection.CompressorModel).BearingInfo.BearingFaults.Address, 1);
            if (wordValue[0] != 0)
            {
                bFaultsPresent = true;
            }

            wordValue = parameters.RemoteConnection.ReadHoldingRegisters(((Compressor_Full)parameters.RemoteConnection.CompressorModel).Control.FaultFlags.Address, 1);
            if (wordValue[0] != 0)
            {
                bFaultsPresent = true;
            }

            if (bFaultsPresent)
            {
                // Shows a modal box from the worker thread, which blocks the sequence until the
                // user closes it.
                System.Windows.Forms.MessageBox.Show(
                    BraleRioFormatting.GetString("BearingCalibrationFaultsPresentMessageboxText"),
                    BraleRioFormatting.GetString("BearingCalibrationFaultsPresentMessageboxCaption"),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }

            return bFaultsPresent;
        }

        /// <summary>
        /// Checks if a latest calibration exists but all of its hardware offsets are zero.
        /// </summary>
        /// <returns>True if the latest calibration holds no hardware offsets.</returns>
        private bool LatestCalibrationHasNoOffsets()
        {
            // Without a latest timestamp this reports false, so the checks still run.
            bool bNoOffsets = false;

            if (BearingInfo.LatestCalibration_TimeStamp.Date.Value != 0)
            {
                bNoOffsets = ((CompressorVariable<float>)BearingInfo.LatestCalibration_AX_Offset_Hardware).Source.Value == 0 &&
                    ((CompressorVariable<float>)BearingInfo.LatestCalibration_FRX_Offset_Hardware).Source.Value == 0 &&
                    ((CompressorVariable<float>)BearingInfo.LatestCalibration_FRY_Offset_Hardware).Source.Value == 0 &&
                    ((CompressorVariable<float>)BearingInfo.LatestCalibration_RRX_Offset_Hardware).Source.Value == 0 &&
                    ((CompressorVariable<float>)BearingInfo.LatestCalibration_RRY_Offset_Hardware).Source.Value == 0;
            }

            return bNoOffsets;
        }
        #endregion Bearing validation thread helper

        #region Calibration validation helper
        /// <summary>
        /// Validates a single bearing calibration value set.
        /// </summary>
        /// <param name="check">Check type.</param>
        /// <param name="actual">The actual measured value.</param>
        /// <param name="min">Minimum value of valid expected value.</param>
        /// <param name="max">Maximum value of valid expected value.</param>
        /// <param name="expected">The expected value, NaN if no specific value is expected.</param>
        /// <param name="samples">Optional sample data.</param>
        protected void ValidateSetting(CalibrationValidationCheck check, float actual, float min, float max, float expected, List<float[]> samples)
        {
            bool bPassed;
            bool bConsiderEqual;
            float fNoExpectedValue;

            // NaN never equals itself under ==, so Equals is used instead. It does treat NaN as
            // equal to NaN.
            fNoExpectedValue = float.NaN;
            bPassed = true;

            // no specific value expected?
            bConsiderEqual = fNoExpectedValue.Equals(expected);

            if (!bConsiderEqual && actual != expected)
            {
                Logging.Logging.InfoFormat("Validation failed: check {2} - actual ({0}) != expected ({1})", actual, expected, check);
                bPassed = false;
            }

            // This range check applies even when an expected value was given. Both checks must
            // pass.
            if ((actual < min) || (actual > max))
            {
                Logging.Logging.InfoFormat("Validation failed: check {3} - min = {0}; max = {1}; actual = {2}", min, max, actual, check);
                bPassed = false;
            }
            
            if (bPassed)
            {
                if (ValidationCheckPassed != null)
                {
                    ValidationCheckPassed(check, actual, min, max, expected, samples);
                }
            }
            else
            {
                if (ValidationCheckFailed != null)
                {
                    ValidationCheckFailed(check, actual, min, max, expected, samples);
                }
            }
        }

        /// <summary>
        /// Validates the percentage difference between a stored and the latest gain value.
        /// </summary>
        /// <param name="check">Check type.</param>
        /// <param name="stored">The stored calibration gain.</param>
        /// <param name="latest">The latest calibration gain.</param>
        private void ValidateGainDifference(CalibrationValidationCheck check, CompressorVariableBase stored, CompressorVariableBase latest)
        {
            float fStored;
            float fLatest;
            float fDifference;

            fStored = (float)stored.Value;
            fLatest = (float)latest.Value;

            // The smaller gain divided by the larger gives a ratio of at most 1, so the result is
            // a whole percentage from 0 to 100. Example: stored 1.00 and latest 0.97 give |1 -
            // 0.97| * 100 = 3. Both gains at zero give 0/0, which is NaN.
            fDifference = (float)Math.Round(100.0f * Math.Abs(1.0f - Math.Abs(Math.Min(fStored, fLatest) / Math.Max(fStored, fLatest))));

            // The limit is the configured fraction scaled to percent. Example: 0.038 gives 3.8, so
            // a rounded difference of 3 passes and one of 4 fails.
            ValidateSetting(check, fDifference, 0.0f, 100.0f * Validation_SettingDiff, float.NaN, null);
        }

        /// <summary>
        /// Validates the average signal and force means of one bearing side (front or rear).
        /// </summary>
        /// <param name="samples">Sampled validation data.</param>
        /// <param name="check">First check type of the group.</param>
        /// <param name="column">First column of the group within the samples.</param>
        private void ValidateSampleGroup(List<float[]> samples, CalibrationValidationCheck check, int column)
        {
            float[] aAverages;

            aAverages = Filter(samples, column + 2);

            // FIFO Average Values Check
            ValidateSetting(check, Mean(aAverages), 0.0f, Validation_RadialAvgMean, float.NaN, samples);
            // FIFO Peak Average Values Check
            ValidateSetting(check + 1, Max(aAverages), 0.0f, Validation_RadialAvgPeak, float.NaN, samples);

            // Force mean values
            ValidateSetting(check + 2, Mean(samples, column + 3), Validation_RadialMin, Validation_RadialMax, float.NaN, samples);
            ValidateSetting(check + 3, Mean(samples, column + 4), Validation_RadialMin, Validation_RadialMax, float.NaN, samples);
        }

        #region Mean, Max, Min calculation with optional filter applied
        /// <summary>
        /// Extracts a column of a two dimensional float array, leaving out the first and last three rows.
        /// </summary>
        /// <param name="data">The two dimensional array.</param>
        /// <param name="column">The column to extract.</param>
        /// <returns>The extracted values.</returns>
        protected static float[] Filter(List<float[]> data, int column)
        {
            int skipped = 3;
            // Only rows 3 to Count-4 are kept. Example: 10 rows keep rows 3..6, which is 4 values.
            // Fewer than 6 rows make the array size negative and throw OverflowException.
            float[] filtered = new float[data.Count - 2 * skipped];
            for (int i = 0; i < filtered.Length; i++)
            {
                filtered[i] = data[i + skipped][column];
            }

            return filtered;
        }

        /// <summary>
        /// Calculates the maximum value of all values for a specific column in a two dimensional float array.
        /// </summary>
        /// <param name="data">The two dimensional array.</param>
        /// <param name="column">The column to calculate the value for.</param>
        /// <returns>The maximum value.</returns>
        protected static float Max(List<float[]> data, int column)
        {
            return Max((int x) => data[x][column], data.Count);
        }

        /// <summary>
        /// Calculates the maximum value of all values of a float array.
        /// </summary>
        /// <param name="data">The array to process.</param>
        /// <returns>The maximum value of all elements.</returns>
        protected static float Max(float[] data)
        {
            return Max((int x) => data[x], data.Length);
        }

        /// <summary>
        /// Calculates the maximum value of all values.
        /// </summary>
        /// <param name="getValue">Delegate function that gets called to access the array(s). It must be able to convert their index to the value.</param>
        /// <param name="length">Number of elements to be processed in the array(s).</param>
        /// <returns>The maximum value of all elements collected.</returns>
        protected static float Max(Func<int, float> getValue, int length)
        {
            float max = float.MinValue;
            for (int i = 0; i < length; i++)
            {
                max = Math.Max(max, getValue(i));
            }

            return max;
        }

        /// <summary>
        /// Calculates the mean value of a column in a two dimensional float array.
        /// </summary>
        /// <param name="data">The two dimensional array.</param>
        /// <param name="column">The column to calculate the mean value for.</param>
        /// <returns>The mean value.</returns>
        protected static float Mean(List<float[]> data, int column)
        {
            return Mean((int x) => data[x][column], data.Count);
        }

        /// <summary>
        /// Calculates the mean value of all values of a float array.
        /// </summary>
        /// <param name="data">The array to process.</param>
        /// <returns>The mean value of all elements.</returns>
        protected static float Mean(float[] data)
        {
            return Mean((int x) => data[x], data.Length);
        }

        /// <summary>
        /// Calculates the mean value of all values.
        /// </summary>
        /// <param name="getValue">Delegate function that gets called to access the array(s). It must be able to convert their index to the value.</param>
        /// <param name="length">Number of elements to be processed in the array(s).</param>
        /// <returns>The mean value of all elements collected.</returns>
        protected static float Mean(Func<int, float> getValue, int length)
        {
            float total = 0.0f;
            for (int i = 0; i < length; i++)
            {
                total += getValue(i);
            }

            // The length is never checked, so zero elements give 0/0, which is NaN. A NaN actual
            // fails neither the min nor the max test in ValidateSetting, so that check passes.
            return (total / length);
        }

        protected static float RoundFloatValue(float value, int decimals)
        {
            return (float)Math.Round(value, decimals);
        }
        #endregion Mean, Max, Min calculation with optional filter applied

        #endregion Calibration validation helper
    }
}
