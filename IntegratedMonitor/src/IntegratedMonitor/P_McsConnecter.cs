/*
 * Lets the user choose a Bluetooth or fixed-line connection to an McsDevice, then runs a scripted
 * connection sequence on a worker thread started through the parent WinFrame's exThread with a
 * timeout callback. The worker sends requests to the device, polls its status flags once a second,
 * and marshals each progress-bar step and the outcome onto the UI thread. Each attempt ends by
 * hiding the control and raising _success, Fail or _timeOut. ShowConnectionChoice must run before
 * each attempt, because a click disables both buttons and nothing else re-enables them.
 */
using System;
using System.Windows.Forms;
using IntegRecvForUsb;

namespace IntegratedMonitor {
    public partial class P_McsConnecter : UserControl {
        /// <summary>
        /// Shared by the UI and the worker thread; the scenarios only read its connection and data
        /// flags, which change elsewhere while they sleep.
        /// </summary>
        private McsDevice McsDev;

        /// <summary>
        /// Raised on the UI thread after hiding, with "Bluetooth" or "Fixed-Line" as the argument.
        /// </summary>
        public event Action<string> _success;
        /// <summary>
        /// Raised on the UI thread after the error is logged, the control is hidden and the device
        /// is reset with initDevice.
        /// </summary>
        public event MethodInvoker Fail;
        /// <summary>
        /// Its Invoke is bound when a button is clicked, so a handler must already be attached by
        /// then.
        /// </summary>
        public event MethodInvoker _timeOut;

        public P_McsConnecter( McsDevice McsDev ) {
            this.InitializeComponent();

            this.McsDev = McsDev;
        }

        /// <summary>
        /// Puts the control back to an empty bar with both choices available, ready for a new
        /// attempt.
        /// </summary>
        public void ShowConnectionChoice() {
            this.progressBar_loading.Value = 0;
            this.button_blue.Enabled = true;
            this.button_line.Enabled = true;

            this.Show();
            this.BringToFront();
        }

        private void button_blue_Click( object sender, EventArgs e ) {
            // Worst-case ticks in BluetoothConnScenario are 1 + 2 + 63 + 1 + 1 + 4 = 72, so the
            // bar can just reach this Maximum. A connection that comes up late sleeps up to 72 s
            // (2 + 63 + 1 + 4, then 2 with the bar full), so the 76000 ms timeout leaves it 4 s
            // more, as the fixed line's 13000 ms does for its 9 s.
            this.progressBar_loading.Maximum = 72;
            // Disabling both buttons keeps a second scenario from starting while this one runs.
            this.button_line.Enabled = false;
            this.button_blue.Enabled = false;
            (( WinFrame )this.FindForm()).exThread.StartParameterThread( this.BluetoothConnScenario, this._timeOut.Invoke, 76000, "" );
        }

        private void button_line_Click( object sender, EventArgs e ) {
            // The fixed-line path ticks at most 1 + 2 + 4 = 7 times, so the bar stays below 10
            // until it is filled at the end.
            this.progressBar_loading.Maximum = 10;
            this.button_blue.Enabled = false;
            this.button_line.Enabled = false;
            (( WinFrame )this.FindForm()).exThread.StartParameterThread( this.FixedLineConnScenario, this._timeOut.Invoke, 13000, "" );
        }

        /// <summary>
        /// Each bar step uses Invoke, which blocks the worker until the UI thread has applied it;
        /// any exception from the increment is dropped so a bar update never ends the scenario.
        /// </summary>
        private void BluetoothConnScenario( object data ) {
            this.Invoke(( MethodInvoker ) delegate () {
                try {
                    this.progressBar_loading.Value += 1;
                }
                catch {
                }
            } );
            // Clears the device state before a new connection is requested.
            this.McsDev.setServerClear();

            for ( int i = 0; i < 2; ++i ) {
                System.Threading.Thread.Sleep( 1000 );
                this.Invoke( ( MethodInvoker ) delegate () {
                    try {
                        this.progressBar_loading.Value += 1;
                    }
                    catch {
                    }
                } );
            }

            // Polls up to 63 times; if neither flag is set after the last poll, the scenario still
            // goes on to the queries below.
            this.McsDev.reqBtConnection();
            for ( int i = 0; i < 63; ++i ) {
                System.Threading.Thread.Sleep( 1000 );
                // The connected check runs first, so if both flags are set in the same second, the
                // connection wins.
                if ( this.McsDev.isBTconnected == true ) { break; }
                if ( this.McsDev.isBTfail == true ) {
                    this.Invoke( ( MethodInvoker ) delegate () {
                        MainForm.addErrorLog( "MCS", "fail to connect by bt #1" );
                        this.Hide();
                        this.McsDev.initDevice();
                        this.Fail.Invoke();
                    } );
                    return;
                }
                this.Invoke( ( MethodInvoker ) delegate () {
                    try {
                        this.progressBar_loading.Value += 1;
                    }
                    catch {
                    }
                } );
            }

            this.Invoke( ( MethodInvoker ) delegate () {
                try {
                    this.progressBar_loading.Value += 1;
                }
                catch {
                }
            } );
            // The four queries are sent 250 ms apart, and their answers are checked only in the
            // loop below.
            this.McsDev.getModelName();
            System.Threading.Thread.Sleep( 250 );

            this.Invoke( ( MethodInvoker ) delegate () {
                try {
                    this.progressBar_loading.Value += 1;
                }
                catch {
                }
            } );
            this.McsDev.getSerial();
            System.Threading.Thread.Sleep( 250 );

            this.McsDev.getProgMode6();
            System.Threading.Thread.Sleep( 250 );

            this.McsDev.getMpdConnection();
            System.Threading.Thread.Sleep( 250 );

            // Example: if both answers arrive during the third sleep, i = 2 breaks after two
            // ticks; if they are still missing on the fourth pass, the bar ticks and the attempt
            // fails.
            for ( int i = 0; i < 4; ++i ) {
                System.Threading.Thread.Sleep( 1000 );
                if ( this.McsDev.hasModelName == true && this.McsDev.hasSerialNo == true ) { break; }
                this.Invoke( ( MethodInvoker ) delegate () {
                    try {
                        this.progressBar_loading.Value += 1;
                    }
                    catch {
                    }
                } );
                if ( i == 3 ) {
                    // BeginInvoke queues the failure handling, and the worker returns without
                    // waiting for it.
                    this.BeginInvoke( ( MethodInvoker ) delegate () {
                        MainForm.addErrorLog( "MCS", "fail to connect by bt #2" );
                        this.Hide();
                        this.McsDev.initDevice();
                        this.Fail.Invoke();
                    } );
                    return;
                }
            }

            // Setting Value to Maximum is always in range, so it needs no try block.
            this.Invoke( ( MethodInvoker ) delegate () {
                this.progressBar_loading.Value = this.progressBar_loading.Maximum;
            } );
            // Leaves the full bar visible for 2 s before the control is hidden.
            System.Threading.Thread.Sleep( 2000 );

            this.Invoke( ( MethodInvoker ) delegate () {
                this.Hide();
                this._success.Invoke( "Bluetooth" );
            } );
        }

        /// <summary>
        /// Unlike Bluetooth, the serial connection request is not polled on its own; its flag is
        /// checked only in the final loop.
        /// </summary>
        private void FixedLineConnScenario( object data ) {
            this.Invoke( ( MethodInvoker ) delegate () {
                try {
                    this.progressBar_loading.Value += 1;
                }
                catch {
                }
            } );
            this.McsDev.setServerClear();

            for ( int i = 0; i < 2; ++i ) {
                System.Threading.Thread.Sleep( 1000 );
                this.Invoke( ( MethodInvoker ) delegate () {
                    try {
                        this.progressBar_loading.Value += 1;
                    }
                    catch {
                    }
                } );
            }

            this.McsDev.reqSerialConnection();
            System.Threading.Thread.Sleep( 250 );

            this.McsDev.getModelName();
            System.Threading.Thread.Sleep( 250 );

            this.McsDev.getSerial();
            System.Threading.Thread.Sleep( 250 );

            this.McsDev.getProgMode6();
            System.Threading.Thread.Sleep( 250 );

            for ( int i = 0; i < 4; ++i ) {
                System.Threading.Thread.Sleep( 1000 );
                // All three flags are needed; e.g. connected with a model name but no serial
                // number after four polls ends in "line #1" failure.
                if ( this.McsDev.isSerialConnected == true && this.McsDev.hasModelName == true && this.McsDev.hasSerialNo == true ) { break; }
                this.Invoke( ( MethodInvoker ) delegate () {
                    try {
                        this.progressBar_loading.Value += 1;
                    }
                    catch {
                    }
                } );
                if ( i == 3 ) {
                    this.BeginInvoke( ( MethodInvoker ) delegate () {
                        MainForm.addErrorLog( "MCS", "fail to connect by line #1" );
                        this.Hide();
                        this.McsDev.initDevice();
                        this.Fail.Invoke();
                    } );
                    return;
                }
            }

            this.Invoke( ( MethodInvoker ) delegate () {
                this.progressBar_loading.Value = this.progressBar_loading.Maximum;
            } );
            System.Threading.Thread.Sleep( 2000 );

            this.Invoke( ( MethodInvoker ) delegate () {
                this.Hide();
                this._success.Invoke( "Fixed-Line" );
            } );
        }
    }
}
