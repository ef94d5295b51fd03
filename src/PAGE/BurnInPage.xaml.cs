/*
 * Runs the burn on a background thread when the page first loads, and reports progress and the
 * result back through the UI dispatcher. The worker picks one of three flows: a repeated test when
 * GetFWBurnTestInfo reports one exists, a retrying auto mode, or a single production burn.
 * Progress arrives through the shared interface object's OnGetPersentEvent, which is subscribed in
 * the constructor and removed on unload. In manual mode the worker finally stores the result and
 * moves to the final result page; in auto mode it shuts the application down.
 */
namespace GUI.PAGE {
    using System;
    using System.IO;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using GUI.ENUM;
    using GUI.Tool;
    using GUI.VIEWMODEL;
    using GUIControll;
    using SYSTEM;

    /// <summary>
    /// Interaction logic for BurnInPage.xaml
    /// </summary>
    public partial class BurnInPage : Page {
        private BurnInViewModel BurnInVM = new BurnInViewModel();

        private ResultState eResultState;
        private Thread thBurnInThread;
        private Thread thProcessValueThread;

        public BurnInPage() {
            this.InitializeComponent();
            CulturesHelper.RemoveNonDefaultCulture(Singleton.strCulture, this);
            UpdateLayout();

            Singleton.InterfaceObj.OnGetPersentEvent += new OnGetPersentHandler(this.UpdateProcessBar);

            this.DataContext = BurnInVM;
        }

        /// <summary>
        /// Guards against a second run: Loaded can fire again for the same page, and only the first
        /// time starts the burn thread.
        /// </summary>
        bool bIsAllowToBurn = true;

        private void OnLoaded(object sender, RoutedEventArgs e) {
            if(!bIsAllowToBurn) {
                return;
            }
            bIsAllowToBurn = false;
            this.RunBurnInTool();
        }

        /// <summary>
        /// run burn in test thread
        /// </summary>
        private void RunBurnInTool() {
            eResultState = ResultState.PROCESSING;

            thBurnInThread = new Thread(() =>
            {
                bool bResult = false;
                ToolHelper.BurnTestInfo burnTestInfo = Singleton.Tools.GetFWBurnTestInfo();
                int nCount = 0;

                if(burnTestInfo.bExist) {
                    #region Burn In Test
                    //write log file ,clear file
                    try {
                        // Clears the log. An existing file is deleted and recreated empty by the
                        // StreamWriter; when no file exists, nothing is created here.
                        if(File.Exists("Test_" + burnTestInfo.strDllName + ".txt")) {
                            File.Delete("Test_" + burnTestInfo.strDllName + ".txt");
                            using(StreamWriter stOutput = new StreamWriter("Test_" + burnTestInfo.strDllName + ".txt")) {
                                Thread.Sleep(1000);
                            }
                        }
                    } catch(Exception) {
                        //ignore exception
                    }
                    // Runs nTimes burns with nDelaySec seconds after each. For example, nTimes 3
                    // and nDelaySec 5 gives up to three burns about 5 seconds apart. A failed burn
                    // ends the loop early only when bWriteLog is set; otherwise every count runs
                    // and bResult holds the last outcome.
                    for(; nCount < burnTestInfo.nTimes; nCount++) {
                        Singleton.InterfaceObj.OnBurnStartEvent(ref bResult);
                        if(burnTestInfo.bWriteLog) {
                            try {
                                if(!File.Exists("Test_" + burnTestInfo.strDllName + ".txt")) {
                                    // The writer from CreateText is disposed at once so AppendText
                                    // can open the file next.
                                    File.CreateText("Test_" + burnTestInfo.strDllName + ".txt").Dispose();
                                }
                                using(StreamWriter outPut = File.AppendText("Test_" + burnTestInfo.strDllName + ".txt")) {
                                    outPut.WriteLine("nCount " + nCount + " :" + (bResult ? "SUCCESS" : "FAIL"));
                                }
                            } catch(Exception) {
                            }

                            if(!bResult) {
                                break;
                            }
                        }
                        Thread.Sleep(burnTestInfo.nDelaySec * 1000);
                    }
                    #endregion
                } else {
                    if(Singleton.AutoModeInfo.bIsAutoMode) {
                        // With nRetryTimes at zero or below, the burn repeats every 2 seconds
                        // until it succeeds, with no limit. Otherwise it tries at most nRetryTimes
                        // times; for example, 3 means up to three attempts, each followed by a 2
                        // second pause.
                        if(Singleton.AutoModeInfo.nRetryTimes <= 0) {
                            while(!bResult) {
                                Singleton.InterfaceObj.OnBurnStartEvent(ref bResult);
                                Thread.Sleep(2000);
                            }
                        } else {
                            int nRetryCount = 0;
                            while(!bResult && nRetryCount < Singleton.AutoModeInfo.nRetryTimes) {
                                Singleton.InterfaceObj.OnBurnStartEvent(ref bResult);
                                nRetryCount ++;
                                Thread.Sleep(2000);
                            }
                        }

                        if(this.thProcessValueThread != null && this.thProcessValueThread.IsAlive) {
                            this.thProcessValueThread.Abort();
                        }
                    } else {
                        #region Production1 Test
                        Singleton.InterfaceObj.OnBurnStartEvent(ref bResult);
                        Thread.Sleep(2000); //prevent longest updating
                        if(this.thProcessValueThread != null && this.thProcessValueThread.IsAlive) {
                            //stop check burn persentage
                            this.thProcessValueThread.Abort();
                        }
                        #endregion
                    }
                }

                // In manual mode this runs on the worker thread, so the result handling and its
                // 1.5 second delay stay off the UI thread.
                if(!Singleton.AutoModeInfo.bIsAutoMode) {
                    this.UpdateLayoutByBurnInResult(bResult ? BurnInResult.BURN_IN_SUCCESS : BurnInResult.BURN_IN_FAIL);
                } else {
                    try {
                        // Shutdown has to run on the UI thread, so it is marshalled through the
                        // dispatcher from the worker.
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            // Close Windows
                            Application.Current.Shutdown();
                        }));
                    } catch(Exception) {
                        //ignore exception
                    }
                }
            });
            // The apartment state can only be set before Start.
            thBurnInThread.SetApartmentState(ApartmentState.STA);
            thBurnInThread.Start();
        }
        /// <summary>
        /// Marshals the update onto the UI thread through the dispatcher. Values above 100 are
        /// capped, so 130 shows as 100, while lower values pass unchanged.
        /// </summary>
        private void UpdateProcessBar(int nProcess) {
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // Update process bar
                BurnInVM.nBurnInPersent = nProcess;
                if(BurnInVM.nBurnInPersent >= 100) {
                    BurnInVM.nBurnInPersent = 100;
                }
            }));
        }
        /// <summary>
        /// Called from the worker thread. On success the bar is forced to 100 first; after 1.5
        /// seconds the result is stored in Singleton before the page switches to the final result
        /// page, which reads eBurnInResult.
        /// </summary>
        private void UpdateLayoutByBurnInResult(BurnInResult eResult) {
            //Force update process bar to 100% manually
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                if(eResult == BurnInResult.BURN_IN_SUCCESS) {
                    BurnInVM.nBurnInPersent = 100;
                }
            }));

            //Delay go next step
            Thread.Sleep(1500);

            //Go next page
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                Singleton.eBurnInResult = eResult;
                Singleton.MainWindowVM.eCurrentPage = CurrentPage.FINAL_RESULT_PAGE;
            }));
        }
        /// <summary>
        /// Maps the three UpdateState steps to localized text. Any other state sets empty text, and
        /// a missing resource gives null.
        /// </summary>
        private void UpdateStateText(UpdateState eState) {
            string strText = "";
            switch(eState) {
                case UpdateState.REMOVING_CURRENT_FIRMWARE:
                    strText = TryFindResource("LAB_BURNIN_STEP01") as string;
                    break;
                case UpdateState.WRITING_NEW_FIRMWARE:
                    strText = TryFindResource("LAB_BURNIN_STEP02") as string;
                    break;
                case UpdateState.UPDATING_MCU_FIRMWARE:
                    strText = TryFindResource("LAB_BURNIN_STEP03") as string;
                    break;
            }

            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                BurnInVM.strBurnInStateText = strText;
            }));
        }

        private void OnUnloaded(object sender, RoutedEventArgs e) {
            // Removal works with a new delegate because delegates with the same target and method
            // compare equal.
            Singleton.InterfaceObj.OnGetPersentEvent -= new OnGetPersentHandler(this.UpdateProcessBar);
        }
    }
}
