/*
 * Drives the ESXi host web client through a Selenium browser session to take or remove a snapshot
 * of a named VM and to add advanced configuration keys to it, such as change tracking. Each public
 * operation first calls InitOper, which uses NavigateVmList to reach the host's VM list and
 * OpenVmPanel to open the VM, then walks the needed menus and dialogs. Controls are found by class
 * name, id, visible text or fixed XPath. Results come back as tuples of a success flag or code and
 * a message. All operations share one driver, and each closes it when it ends, so an instance
 * serves one operation; a later operation fails inside InitOper with code -3.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OpenQA.Selenium.Interactions;


namespace VMHelper
{
    /// <summary>
    /// Implementing IDisposable lets a using block quit the browser even when no operation ran or
    /// an operation returned before closing it.
    /// </summary>
    class AmEsxi6Web : IAmEsxiWeb, IDisposable
    {
        /// <summary>
        /// Shared by every step. It is set to null by Close, and every later lookup then throws.
        /// </summary>
        private OpenQA.Selenium.IWebDriver driver = null;
        /// <summary>
        /// Created empty in the constructor and handed out by reference through Logs.
        /// </summary>
        List<string> logs = null;
        /// <summary>
        /// The driver should already show a logged-in host client page. The instance takes it over
        /// and quits it in Close.
        /// </summary>
        public AmEsxi6Web(OpenQA.Selenium.IWebDriver driver)
        {
            this.driver = driver;
            this.logs = new List<string>();
        }

        public List<string> Logs
        {
            get
            {
                return this.logs;
            }
        }

        /// <summary>
        /// Gets the VM list shown: it clicks the title bar, opens the host's VM entry in the
        /// navigator, and falls back to a fixed XPath when no labelled entry is found. It returns
        /// false only on the "login failed" path, and any other lookup failure throws to the
        /// caller.
        /// </summary>
        private Tuple<bool, string> NavigateVmList(string vmName)
        {
            try
            {
                // avoid server session timeout close the page.
                OpenQA.Selenium.IWebElement elTitle = driver.FindElement(OpenQA.Selenium.By.ClassName("titlebar"));
                if (elTitle != null)
                    elTitle.Click();
            }
            catch (Exception)
            {
                // Reached when the title bar lookup throws. A second lookup of the navigator list
                // decides whether the page is usable; if that lookup also throws, the exception
                // leaves this method.
                OpenQA.Selenium.IWebElement elMenu = driver.FindElement(OpenQA.Selenium.By.ClassName("object-navigator-list"));
                if (elMenu == null)
                {
                    return new Tuple<bool, string>(false,"login failed");
                }
            } 

            OpenQA.Selenium.IWebElement listMenu = driver.FindElement(OpenQA.Selenium.By.ClassName("object-navigator-list")); 
            // Each li is one navigator entry, and its links are scanned for the VM list route.
            var navMenu = listMenu.FindElements(OpenQA.Selenium.By.TagName("li"));
            bool findvms = false;
            for (int i = 0; i < navMenu.Count; i++)
            {
                var links = navMenu[i].FindElements(OpenQA.Selenium.By.TagName("a"));
                for (int j=0;j<links.Count;j++)
                {
                    // The first link whose href contains "/host/vms" is the host's VM entry. It is
                    // clicked once before its label is checked.
                    if(links[j].GetAttribute("href").Contains("/host/vms"))
                    {
                        Actions actions = new Actions(driver);
                        actions.MoveToElement(links[j]);
                        if (actions != null)
                        {
                            actions.Click();
                            actions.Perform();
                            // This only sets how long later FindElement calls poll for a missing
                            // element. It does not pause here.
                            driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(2);
                        }

                        var spanList = links[j].FindElements(OpenQA.Selenium.By.TagName("span"));
                        for (int k = 0; k < spanList.Count; k++)
                        {
                            // The label may be English or Chinese, so both the title attribute and
                            // the visible text are compared with both spellings.
                            if (spanList[k].GetAttribute("title") == "Virtual Machines"
                                || spanList[k].Text == "Virtual Machines"
                                || spanList[k].GetAttribute("title") == "虚拟机"
                                || spanList[k].Text == "虚拟机")
                            {
                                // two times click: load Virtual Machines from Host.
                                Actions actions2 = new Actions(driver);
                                actions2.MoveToElement(spanList[k]);
                                if (actions2 != null)
                                {
                                    actions2.Click();
                                    actions2.Perform();
                                    driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(2);
                                    actions2.Click();
                                    actions2.Perform();
                                }
                                
                                findvms = true;
                                break;
                            }
                        }
                        
                        // The link loop stops after the first "/host/vms" link whether or not a
                        // label matched. When no label matched, findvms stays false and the next
                        // li is tried.
                        break;
                    }
                }
                if (findvms)
                    break;
            }
            // The fallback runs only when no navigator entry had a matching label. If the XPath
            // finds nothing, FindElement throws and InitOper reports -3.
            if(!findvms)
            {
                //VM List for english version
                OpenQA.Selenium.IWebElement winElement = driver.FindElement(OpenQA.Selenium.By.XPath("/html/body/div/div/div[1]/div/div[2]/div/div[2]/div[1]/div/div[2]/div/div/ul/li[2]/div[2]/a/span[2]"));
                (new Actions(driver)).MoveToElement(winElement).Click().Build().Perform();
            }
            
            // The longer 10 second implicit wait stays in force for the lookups of the operation
            // that follows.
            driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(10);
            System.Threading.Thread.Sleep(1000);

            return new Tuple<bool, string>(true, "success");
        }

        /// <summary>
        /// Finds the VM's row in the VM grid and double-clicks the link in the matching cell to
        /// open the VM's own view. It returns false when no row matches.
        /// </summary>
        private Tuple<bool, string> OpenVmPanel(string vmName)
        {
            //--------------------Open VM view-----------------------

            IList<OpenQA.Selenium.IWebElement> vmRows = driver.FindElement(OpenQA.Selenium.By.TagName("esx-vm-list"))
            .FindElement(OpenQA.Selenium.By.ClassName("k-grid-content")).FindElement(OpenQA.Selenium.By.TagName("table"))
            .FindElement(OpenQA.Selenium.By.TagName("tbody")).FindElements(OpenQA.Selenium.By.TagName("tr"));
            // The grid is reached through esx-vm-list, k-grid-content, table and tbody. A missing
            // level throws rather than returning false.
            bool findvm = false;
            for (int i = 0; i < vmRows.Count; i++)
            {
                var tdList = vmRows[i].FindElements(OpenQA.Selenium.By.TagName("td"));
                int cellsToCheck = tdList.Count;
                // Only the first three cells of a row are compared, so a name that shows up in a
                // later column is ignored. For example, with cells [checkbox, "web01", "Powered
                // on", "web01-notes"], the match is found at index 1.
                if (cellsToCheck > 3)
                    cellsToCheck = 3;
                for (int j=0;j<cellsToCheck;j++)
                {
                    // The comparison is exact and case-sensitive against either the cell's title
                    // attribute or its visible text.
                    if (tdList[j].GetAttribute("title")==vmName || tdList[j].Text==vmName)
                    {
                        var aList = tdList[j].FindElements(OpenQA.Selenium.By.TagName("a"));
                        Actions actions = new Actions(driver);
                        // The matching cell must hold at least one link. If it holds none,
                        // aList[0] throws and InitOper returns -3.
                        actions.MoveToElement(aList[0]);
                        if (actions != null)
                        {
                            actions.Click();
                            actions.Perform();
                            // Between the two clicks, only the implicit wait for later lookups is
                            // changed. No time passes.
                            driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(2);
                            actions.Click();
                            actions.Perform();
                        }

                        findvm = true;
                        break;
                    }
                }
                if (findvm)
                    break;
            }
            if(findvm)
            {
                return new Tuple<bool, string>(true, "success");
            }
            // The name is quoted in the message so the caller can see the exact string that was
            // compared.
            return new Tuple<bool, string>(false, "The specify vm '" + vmName + "' not found.");
        }

        /// <summary>
        /// Shared setup for every operation: code 0 means the VM view is open. -1 means navigation
        /// failed, -2 means the VM was not found, and -3 means a step threw.
        /// </summary>
        private Tuple<int, string> InitOper(OpContext ctx)
        {
            try
            {
                if (!NavigateVmList(ctx.VmName).Item1)
                {
                    return new Tuple<int, string>(-1, "nav menu failed");
                }
                if (!OpenVmPanel(ctx.VmName).Item1)
                {
                    return new Tuple<int, string>(-2, "Open vm view ui failed.");
                }
            }
            catch (Exception ex)
            {
                // Only the exception path closes the driver here. On -1 or -2 the caller returns
                // before its own try/finally, so the driver stays open.
                Close();
                return new Tuple<int, string>(-3, "Init operation failed." + ex.Message);
            }

            return new Tuple<int, string>(0, "success");
        }
        /// <summary>
        /// Opens the VM, opens Manage snapshots, selects the snapshot whose label equals
        /// ctx.SnapshotName, and confirms its removal. Once InitOper succeeds, the finally block
        /// closes the driver on every path.
        /// </summary>
        public Tuple<bool, string> RemoveSnapshot(OpContext ctx)
        {
            Tuple<int, string> ret = InitOper(ctx);
            if (ret.Item1 != 0)
            {
                return new Tuple<bool, string>(false, ret.Item2);
            }

            try
            {
                Tuple<bool, string> showRet = ShowRemoveSnapshot();
                if (!showRet.Item1)
                {
                    return showRet;
                }

                // The spans under the first k-group element are the labels in the snapshot tree,
                // read in document order.
                IList<OpenQA.Selenium.IWebElement> snapList = driver.FindElement(OpenQA.Selenium.By.ClassName("k-group")).FindElements(OpenQA.Selenium.By.TagName("span"));
                Actions actions = new Actions(driver);
                int nonEmptySeen = 0;
                for (int i = 0; i < snapList.Count; i++)
                {
                    if (string.IsNullOrEmpty(snapList[i].Text))
                        continue;
                    // Empty spans are skipped, and the first non-empty label is always skipped.
                    // With spans "", "web01", "", "snap-a", "snap-b" and the name "snap-b",
                    // "web01" is passed over, "snap-a" does not match, and "snap-b" is selected. A
                    // snapshot whose label comes first can therefore never be matched.
                    if (nonEmptySeen == 0)
                    {
                        nonEmptySeen++;
                        continue;
                    }
                    if (snapList[i].Text != ctx.SnapshotName)
                    {
                        continue;
                    }
                    // The pointer is hovered onto the label and the label is clicked, which
                    // selects it before the remove button is used.
                    actions.MoveToElement(snapList[i]).Build().Perform();
                    snapList[i].Click();
                    try
                    {
                        //Remove snapshot
                        OpenQA.Selenium.IWebElement removeBtn = driver.FindElement(OpenQA.Selenium.By.Id("3"));
                        if (removeBtn != null)
                        {
                            removeBtn.Click();
                            // The confirmation dialog's button is found by a fixed XPath, so a
                            // change in the page layout makes this throw. The catch below turns
                            // that into a false result.
                            driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(2);
                            OpenQA.Selenium.IWebElement confirmBtn = driver.FindElement(OpenQA.Selenium.By.XPath("/html/body/div[3]/div/div[3]/button[1]"));
                            driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(2);
                            confirmBtn.Click();
                        }
                        // The loop stops at the first matching snapshot, so only one snapshot with
                        // a duplicate name is removed per call; if no name matches, nothing is
                        // clicked and the method reports failure.
                        return new Tuple<bool, string>(true, "success"); //find the snapshot that to be removed
                    }
                    catch(Exception ex)
                    {
                        return new Tuple<bool, string>(false, ex.Message);
                    }
                    
                }

            }
            finally
            { 
                // This runs before the not-found return below, so the driver is already closed
                // when that message is returned.
                this.Close(); 
            }

            return new Tuple<bool, string>(false, "The specify snapshot '" + ctx.SnapshotName + "' not found.");
        }

        /// <summary>
        /// Opens the VM and the Take snapshot dialog, fills in the name and description, clicks two
        /// option checkboxes, and confirms. It reports success as soon as the confirm click returns
        /// and does not wait for the snapshot task to finish.
        /// </summary>
        public Tuple<bool, string> CreateSnapshot(OpContext ctx)
        {
            Tuple<int, string> ret = InitOper(ctx);
            if (ret.Item1 != 0)
            {
                return new Tuple<bool, string>(false, ret.Item2);
            }

            try
            {
                // If the dialog could not be opened, that failure is returned as it is. The
                // finally block still closes the driver.
                Tuple<bool, string> showRet = ShowCreateSnapshot();
                if (!showRet.Item1)
                {
                    return showRet;
                }
                //Type snapshot Name
                try
                {
                    // The name input and description textarea are reached by absolute XPaths into
                    // the dialog. SendKeys appends to any text already there.
                    driver.FindElement(OpenQA.Selenium.By.XPath("/html/body/div[2]/div/div[2]/div[2]/div/div/div[1]/div/div/div/div[1]/div[1]/div[2]/div/input")).SendKeys(ctx.SnapshotName);
                    driver.FindElement(OpenQA.Selenium.By.XPath("/html/body/div[2]/div/div[2]/div[2]/div/div/div[1]/div/div/div/div[2]/div[1]/div[2]/div/textarea")).SendKeys(ctx.SnapshotDesc);
                    //Set Snapshot type
                    OpenQA.Selenium.IWebElement snType = driver.FindElement(OpenQA.Selenium.By.XPath("/html/body/div[2]/div/div[2]/div[2]/div/div/div[2]/div/label/input"));
                    // After clicking the first checkbox, the code sleeps 500 ms so the second
                    // checkbox can be found before it is clicked.
                    if (snType != null)
                    {
                        snType.Click(); //Select Memory Snapshot
                        System.Threading.Thread.Sleep(500);
                        OpenQA.Selenium.IWebElement memorySnapshot = driver.FindElement(OpenQA.Selenium.By.XPath("/html/body/div[2]/div/div[2]/div[2]/div/div/div[3]/div/label/input"));
                        if (memorySnapshot != null)
                        {
                            memorySnapshot.Click();//Take Snapshot of Memory
                        }
                    }
                    //confirm
                    driver.FindElement(OpenQA.Selenium.By.XPath("/html/body/div[2]/div/div[3]/button[1]")).Click();
                }
                catch (Exception ex)
                {
                    return new Tuple<bool, string>(false, ex.Message);
                }
            }
            finally
            {
                this.Close();
            }

            // Reached only when every step in the inner try completed without an exception.
            return new Tuple<bool, string>(true, "success");
        }

        /// <summary>
        /// Opens the actions menu with a right-click, clicks the snapshots submenu, then clicks
        /// takeSnapshot. Any exception becomes a false result carrying its message, so the caller
        /// can return it directly.
        /// </summary>
        private Tuple<bool, string> ShowCreateSnapshot()
        {
            try
            {
                OpenQA.Selenium.IWebElement elActButton = driver.FindElement(OpenQA.Selenium.By.Id("actionsButton"));
                if (elActButton != null)
                {
                    Actions actions = new Actions(driver);
                    // The right-click is performed at once. The same Actions object is reused
                    // afterwards with new moves appended.
                    actions.MoveToElement(elActButton).ContextClick().Perform();
                    driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(2);

                    //setp 2
                    OpenQA.Selenium.IWebElement elSnapshot = driver.FindElement(OpenQA.Selenium.By.Id("snapshots"));
                    if (elSnapshot != null)
                    {
                        // Unlike the remove path, the snapshots submenu entry is clicked here, not
                        // only hovered.
                        actions.MoveToElement(elSnapshot).Click().Build().Perform();
                    }
                    OpenQA.Selenium.IWebElement elTakeSnapshot = driver.FindElement(OpenQA.Selenium.By.Id("takeSnapshot"));
                    if (elTakeSnapshot != null)
                    {
                        driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(2);
                        // The implicit wait is changed before the click. This only affects lookups
                        // made after it.
                        elTakeSnapshot.Click();
                    }
                }
            }
            catch (Exception ex)
            {
                return new Tuple<bool, string>(false, ex.Message);
            }

            return new Tuple<bool, string>(true, "success");

        }

        /// <summary>
        /// Opens the actions menu, hovers the snapshots submenu, and clicks manageSnapshots,
        /// retrying that click. It reports failure with the message of the exception that ended the
        /// attempts.
        /// </summary>
        private Tuple<bool, string> ShowRemoveSnapshot()
        {
            try
            {
                OpenQA.Selenium.IWebElement elActButton = driver.FindElement(OpenQA.Selenium.By.Id("actionsButton"));
                if (elActButton != null)
                {
                    Actions actions = new Actions(driver);
                    // The pointer is moved onto the button itself before the right-click.
                    actions.MoveToElement(elActButton).ContextClick().Perform();
                    driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(2);

                    //setp 2
                    OpenQA.Selenium.IWebElement elSnapshot = driver.FindElement(OpenQA.Selenium.By.Id("snapshots"));
                    if (elSnapshot != null)
                    {
                        // Only hovering is used to open the submenu, so the manageSnapshots entry
                        // must be visible once the pointer rests on it.
                        actions.MoveToElement(elSnapshot).Build().Perform();
                        actions.SendKeys(OpenQA.Selenium.Keys.ArrowLeft);

                        OpenQA.Selenium.IWebElement elRmSnapshot = driver.FindElement(OpenQA.Selenium.By.Id("manageSnapshots"));
                        if (elRmSnapshot != null)
                        {
                            int retry = 0;
                            // The manage entry is clicked up to 4 times; when every attempt
                            // throws, the last error is returned as a failure.
                            while (true)
                            {
                                try
                                {
                                    actions.MoveToElement(elRmSnapshot).Click();
                                    // The Actions move is built but not performed. The element's
                                    // own Click is what the retry loop is waiting on.
                                    elRmSnapshot.Click();
                                    break;
                                }
                                catch
                                {
                                    retry++;
                                    // Retries 1 to 3 loop again, and the fourth failure rethrows
                                    // to the outer catch.
                                    if (retry > 3)
                                        throw;
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return new Tuple<bool, string>(false, ex.Message);
            }

            return new Tuple<bool, string>(true, "success");
        }

        /// <summary>
        /// Sets the VM-level key ctkEnabled to TRUE, which is VMware's change block tracking
        /// switch. The same value is then set for each disk key in ctx.DiskKeys.
        /// </summary>
        public Tuple<int,string> OpenCBT(OpContext ctx)
        {
            return this.AddConfig(ctx, "ctkEnabled", "TRUE");
        }

        /// <summary>
        /// Add a config option for specify vm
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="keyName"></param>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public Tuple<int, string> AddConfig(OpContext ctx, string keyName, string keyValue)
        {
            // Setup failures return InitOper's code as it is (-1, -2 or -3).
            Tuple<int, string> ret = InitOper(ctx);
            if (ret.Item1 != 0)
            {
                return ret;
            }

            // The VM-level key gets up to 10 attempts. A non-zero code and a thrown exception both
            // count as an attempt. Each attempt reopens the Edit settings dialog from the VM view
            // that InitOper left open.
            int retry = 0;
            while (true)
            {
                try
                {
                    //add VM config.
                    var machineResult = this.AddConfig(keyName, keyValue, false);
                    // The inner AddConfig is called with false so the driver survives between
                    // attempts and disk keys. Closing it would make every later call throw.
                    if (machineResult.Item1 != 0)
                    {
                        // For example, if all 10 attempts return 3004, the tenth failure closes
                        // the driver and returns that 3004 result.
                        retry++;
                        if (retry >= 10)
                        {
                            this.Close();
                            return machineResult;
                        }
                    }
                    else
                    {
                        break;
                    }

                }
                catch (Exception ex)
                {
                    retry++;
                    if (retry >= 10)
                    {
                        this.Close();
                        // 5005 is the code used both for repeated exceptions here and for disk key
                        // failures below.
                        return new Tuple<int, string>(5005, "config cbt failed via web:" + ex.Message);
                    }
                }
            }

            // A failure for one disk does not stop the others. msg keeps only the last failure's
            // text.
            bool allDisksOk = true;
            string msg = "";
            //config disk.
            foreach(string diskKey in ctx.DiskKeys)
            {
                // Each disk key gets up to 5 attempts, but only exceptions are retried.
                int submitretry = 0;
                while (true)
                {
                    try
                    {
                        // A thrown exception is retried; a non-zero return code from the inner
                        // AddConfig marks this disk as failed.
                        var dskRet = AddConfig(diskKey, "TRUE", false);
                        if (dskRet.Item1 != 0)
                        {
                            msg = "config cbt: failed." + dskRet.Item2;
                            allDisksOk = false;
                        }
                        break;
                    }
                    catch (Exception ex2)
                    {
                        submitretry++;
                        if (submitretry >= 5)
                        {
                            msg = "config cbt: failed." + ex2.Message;
                            allDisksOk = false;
                            break;
                        }
                    }
                }
            }

            // Reached on both success and disk failure, so the driver is closed before either
            // result is returned.
            this.Close();

            if (allDisksOk == false)
            {
                return new Tuple<int, string>(5005, msg);
            }

            return new Tuple<int, string>(0, "success");
        }

        /// <summary>
        /// Adds one key/value row in the VM's advanced configuration through Edit settings. It
        /// chooses the placeholder row of the parameter table, clears its cells, types the key and
        /// value, and confirms both dialogs. By default it closes the driver in finally; callers
        /// that need more steps pass false.
        /// </summary>
        private Tuple<int, string> AddConfig(string keyName,string keyValue, bool isCloseDirver=true)
        {
            try
            {
                //open VM Settings
                Actions actions = new Actions(driver);
                OpenQA.Selenium.IWebElement elEditVMButton = driver.FindElement(OpenQA.Selenium.By.Id("editButton"));

                // The edit button must exist, since FindElement throws otherwise. Everything after
                // this works inside the settings dialog.
                actions.MoveToElement(elEditVMButton).Click().Build().Perform();
                driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(2);

                //open Advanced Options
                System.Collections.ObjectModel.ReadOnlyCollection<OpenQA.Selenium.IWebElement> btnList = driver.FindElements(OpenQA.Selenium.By.ClassName("btn-content"));
               
                // The second btn-content element is clicked when at least two exist. With fewer,
                // the dialog is left on its current tab.
                if (btnList.Count>1)
                {
                    actions.MoveToElement(btnList[1]).Click().Build().Perform();                    
                    btnList[1].Click();
                }

                // The option list is taken from the second vui-tab-content. With fewer than two
                // tabs, the index throws instead of giving 3001.
                OpenQA.Selenium.IWebElement elAdvOptPanel = driver.FindElements(OpenQA.Selenium.By.ClassName("vui-tab-content"))[1].FindElement(OpenQA.Selenium.By.ClassName("stack-view-table"));
                if (elAdvOptPanel == null)
                    return new Tuple<int, string>(3001, "Can not find option list.");

                IList <OpenQA.Selenium.IWebElement> divList = elAdvOptPanel.FindElements(OpenQA.Selenium.By.TagName("div"));
                bool foundAdvancedBlock = false;
                for (int i = 0; i < divList.Count; i++)
                {
                    string vuiblock = divList[i].GetAttribute("vui-stack-block");
                    // The advanced block is found by its vui-stack-block attribute. The first
                    // stack-view-parent div is clicked to expand it, then the block's first button
                    // is clicked.
                    if (vuiblock == "vmOptionsStackView.advancedBlock")
                    {
                        //3 locate:"Resolution Method"
                        actions.MoveToElement(divList[i]).Build().Perform();
                        var elPars = divList[i].FindElements(OpenQA.Selenium.By.ClassName("stack-view-parent"));
                        if (elPars.Count > 0)
                        {
                            var elPar = elPars[0].FindElements(OpenQA.Selenium.By.TagName("div"));
                            actions.MoveToElement(elPar[0]).Click().Build().Perform();
                        }

                        //4
                        var blockButtons = divList[i].FindElements(OpenQA.Selenium.By.TagName("button"));
                        if (blockButtons.Count > 0)
                        {
                            blockButtons[0].Click();
                        }

                        foundAdvancedBlock = true;
                        break;
                    }
                }
                // 3004 means no div carried the advanced block attribute. The public AddConfig
                // counts this as a retryable attempt.
                if (!foundAdvancedBlock)
                {
                    return new Tuple<int, string>(3004, "Location advance option failed.");
                }

                OpenQA.Selenium.IWebElement elBtnAdd = driver.FindElement(OpenQA.Selenium.By.Id("addOptionButton"));
                if (elBtnAdd == null)
                {
                    return new Tuple<int, string>(3005, "Location add parameter button failed.");
                }

                // The add button adds a row to the k-selectable parameter table, which is read
                // next.
                elBtnAdd.Click(); //close the dropdown list.
                OpenQA.Selenium.IWebElement elParaTable = driver.FindElement(OpenQA.Selenium.By.ClassName("k-selectable"));
                if (elBtnAdd == null)
                {
                    return new Tuple<int, string>(3006, "Location add parameter table failed.");
                }
                var parList = elParaTable.FindElements(OpenQA.Selenium.By.TagName("tr"));

                // The rows are scanned from the bottom so the most recently added placeholder is
                // found first. Only the first qualifying row is edited.
                for (int i = parList.Count - 1; i >= 0; i--)//add parameters in first element
                {
                    string rowText = parList[i].Text;
                    if (string.IsNullOrEmpty(rowText))
                        continue;
                    // A row qualifies if its text starts with one of two Chinese labels or has a
                    // space after its first character. For example, "Click to edit key" qualifies
                    // because its first space is at index 5. If no row qualifies, nothing is typed
                    // and 0 is still returned.
                    if (!(rowText.StartsWith("单击") || rowText.StartsWith("單擊") || rowText.IndexOf(" ") > 0)) //only add new item
                    {
                        continue;
                    }

                    var tds = parList[i].FindElements(OpenQA.Selenium.By.TagName("td"));

                    // The key cell is cleared with one backspace per visible character, or 20 when
                    // it shows none. A cell showing "Click to edit key" gets 17 backspaces.
                    int keyBackspaces = 20;
                    if (!string.IsNullOrEmpty(tds[0].Text))
                        keyBackspaces = tds[0].Text.Length;
                    actions.MoveToElement(tds[0]).Click().Build().Perform();
                    tds[0].Click();

                    // Typing goes into the k-input editor that opens inside the clicked cell, not
                    // into the td itself.
                    OpenQA.Selenium.IWebElement elAttr = tds[0].FindElement(OpenQA.Selenium.By.ClassName("k-input"));
                    if(elAttr != null)
                    {
                        for (int j = 0; j < keyBackspaces; j++)
                        {
                            elAttr.SendKeys(OpenQA.Selenium.Keys.Backspace);
                        }
                        elAttr.SendKeys(keyName);
                    }


                    int valueBackspaces = 20;
                    // Same rule for the value cell: 20 backspaces when it shows no text, otherwise
                    // as many as its visible text has characters.
                    if (!string.IsNullOrEmpty(tds[1].Text))
                        valueBackspaces = tds[1].Text.Length;
                    actions.MoveToElement(tds[1]).Click().Build().Perform();
                    tds[1].Click();

                    var elInput = tds[1].FindElement(OpenQA.Selenium.By.TagName("input"));
                    if (elInput != null)
                    {
                        for (int j = 0; j < valueBackspaces; j++)
                        {
                            elInput.SendKeys(OpenQA.Selenium.Keys.Backspace);
                        }
                        elInput.SendKeys(keyValue);
                    }

                    // Two fixed XPaths are used: the first confirms the parameter dialog and the
                    // second confirms Edit settings. Both must match the current page layout, or
                    // FindElement throws.
                    OpenQA.Selenium.IWebElement ok2Btn = driver.FindElement(OpenQA.Selenium.By.XPath("/html/body/div[67]/div/div[3]/button[1]"));
                    actions.MoveToElement(ok2Btn).Click().Build().Perform();

                    OpenQA.Selenium.IWebElement okBtn = driver.FindElement(OpenQA.Selenium.By.XPath("/html/body/div[2]/div/div[3]/button[1]"));
                    new Actions(driver).MoveToElement(okBtn).Click().Build().Perform();

                    // Only one row is edited per call, even when several rows qualify.
                    break;
                }

            }
            finally
            {
                // The finally block also runs on the 3001 to 3006 returns and on exceptions, so
                // with the default argument the driver is closed on every exit.
                if(isCloseDirver)
                { this.Close(); }
            }

            return new Tuple<int, string>(0, "success");
        }

        /// <summary>
        /// close vm before remove vm.
        /// </summary>
        /// <param name="vmid"></param>
        /// <param name="vmName"></param>
        /// <returns></returns>
        public Tuple<int, string> CloseVM(string vmid, string vmName)
        {
            return new Tuple<int, string>(-1, "error");
        }

        /// <summary>
        /// download *.vmx from specify vm
        /// </summary>
        /// <param name="vmid"></param>
        /// <param name="vmName"></param>
        /// <returns></returns>
        public Tuple<int, string> DownloadConfig(string vmid, string vmName, string outFile = "")
        {
            return new Tuple<int, string>(-1, "error");
        }

        /// <summary>
        /// upload configration file
        /// </summary>
        /// <param name="vmName"></param>
        /// <param name="cfgFileName"></param>
        /// <returns></returns>
        public Tuple<int, string> UploadConfig(string vmid, string vmName, string cfgFileName)
        {
            return new Tuple<int, string>(-1, "error");
        }

        /// <summary>
        /// create a vm
        /// </summary>
        /// <param name="opContext"></param>
        /// <param name="cfgFileName"></param>
        /// <returns></returns>
        public Tuple<int, string> CreateVM(OpContext opContext, string cfgFileName)
        {
            return new Tuple<int, string>(0,"success");
        }

        /// <summary>
        /// remove a vm
        /// </summary>
        /// <param name="vmid"></param>
        /// <returns></returns>
        public Tuple<int, string> RemoveVM(string vmid)
        {
            return new Tuple<int, string>(0, "success");
        }

        public Tuple<int, string> AddDisk(OpContext ctx)
        {
            return new Tuple<int, string>(0, "success");
        }

        /// <summary>
        /// Close, Quit and Dispose are all called on the driver, then the field is cleared, so a
        /// later call does nothing.
        /// </summary>
        public void Close()
        {
            // The null check makes repeated calls do nothing, which matters because operations
            // close the driver and Dispose calls Close again.
            if (driver != null)
            {
                driver.Close();
                driver.Quit();
                driver.Dispose();
                driver = null;
            }
        }

        public void Dispose()
        {
            // Calling Dispose after an operation has already closed the driver does nothing,
            // because Close finds the field set to null.
            this.Close();
        }
    }
}
