/*
 * Decides whether a product may run, either as a licensed copy or within a trial period, and
 * leaves a user-facing message in AdditionalInfo. The constructor splits a product code such as
 * "ABC-V3" into a short name and a major version. From those it builds per-product storage key
 * names and an encryption key, loads saved state from the current user's registry and a mirrored
 * INI file, and computes the license strings a key must decrypt to. CheckLicense sends a supplied
 * key to ValidateLicense and otherwise falls back to TrialValid. A successful validation saves the
 * name and key, and each failure raises a per-day counter. Every stored value is RC4-encrypted,
 * with a different key for the INI copy. Storage reads and writes are skipped under an ASP.NET
 * worker or a service unless a debugger is attached.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using LorsaRix.Common;
using Microsoft.Win32;

namespace LorsaRix.Licensing
{
    /// <summary>
    /// Instances hold mutable state. Setting UserName or License recomputes key names and target
    /// strings but does not reload stored values, so public methods that need fresh storage call
    /// GetKeys themselves.
    /// </summary>
    class LicensingLibrary : ILicenseInterface
    {
        #region Constants

        private const long MINIMUM_PAD_ZERO_ORDER_NUMBER = 101115;

        private const string
            SUPPORT_URL = "http://lorsarix.com",
            COMPANY_NAME = "LorsaRix";

        // used to store license in the registry
        private const string PROXY_PATH = @"SOFTWARE\Microsoft\Internet Explorer\OtherSettings";
        /// <summary>
        /// Appended to ApplicationDataPath in SetupVariables, with each backslash swapped for the
        /// platform directory separator so the same relative path also works on Unix.
        /// </summary>
        private const string INI_PROXY_PATH = @"\Microsoft\Internet Explorer\settings.ini";

        private const string LIC1 = "xBJTvHSyqEsWrZoz1RcVveO5Qh8BrL1nFgTAtujafKg=";
        private const string LIC2 = "1WYy333fpHoeF+alvMJj9d3mUGGwybnfZ3aqFYxX3QvNi/1ql3WcxH+yq/XxUYfR1QpPogy3A/O2OKQqN+w2Pg==";
        private const string LIC3 = "MGKxpxVlYV2viBBHraorpGoSlEwHaGx+JJXfwHnCvS/WuAqz1pPqS1mrA8fRNg6g";
        private const string LIC4 = @"tXcI5NrBAPFQwLkifYF1lQjicrCXEsMOSz6ON5tvFb4AfXsjbjBFC6qgEdbfjagakHI0JtAI774wlCYtA2SDJw==";
        private const string LIC5 = "cof9ffp3dzVXsC1M95FV1EbRBeBPv5XB84svp/XekPk6grwjc9ThJWIZeabGXtD0m6hPALm1kWhDu2nD1MCB9lg+GrALl0yhzW+FQEhiygc=";
        private const string LIC6 = "1WYy333fpHoeF+alvMJj9bxIfi/RIfQMDu84MK2wNEg=";
        private const string LIC7 = "1sXggbJCxVQllq+SDQ4c/SdrC8flly6qTyspwA8Oac6wXaXo2InC6f0ustDFTxh0";
        private const string LIC8 = "4tK9T23m22hpmnFTmEJed1UDlxTDtgxjZgYMZCSV/jedtVj2ElyRW5/ejLf9tpVl";
        private const string LIC9 = "IOq9KVPlolFKrnAsJzDZoivaq28BPReb1RRR1skmSCg=";
        private const string LIC10 = "zFpJ4dfXBYrGsOj5vNAOedtkJiZmKuEzMj4pHMzaCq0=";
        private const string LIC11 = "z7RRfKdu4wgkZ/NuwX7OANA1ZBlBttIv5KnZwENSG6g78SfBIlcs0R9rOTgOkGYaqb9GE9lt+LhwuPkuHbYyhw==";
        private const string LIC12 = "ZHJfKZgAACp93jMR7AaqfQ9hJYWWWnOMYJ+7pRELiI9MtAAwoNXd1rC4WKMMuobt";
        private const string LIC13 = "81iv7SXUGOCKkTw01ZH+7yKOC0ldQNMcEfQb1tx6Sgqq8RRVv3FAwObyXaQxZn4K";
        /// <summary>
        /// Decrypted with RC4 in SetupVariables and appended to the product short name to form
        /// _encryptionKey, so every product gets its own storage key.
        /// </summary>
        private const string LIC14 = "123179AA9078E15791B5070F17";
        private const string LIC15 = "0Dh9xX+WKEoouS6aftALg2SfQayahqoRIhuDxizpIi+meZn04/KhvWLN++qDMysB";
        private const string LIC16 = "T5tpSKdaYUASBEHFEA4hev9bUzvo/0U/crEper6bpCQUwkjeQqnTP9QKyey/4y91Ou5Jd1+VgEa6XpUal8vjYQ==";
        private const string LIC17 = "0n1lq9oloqMc5uy1svIB6y6pfhoSKEeaO3N5ZLqRGUM=";
        private const string LIC18 = "EDeRjfJVAksdygmZycM2hWoWfm3OWWZoxK2X91UiP+o5Pjj4O/s7opMtyGLXtUODwMHpndtwtZpLaw9rrF4cIp7xxweA15PvVqR+VMsJf4I=";
        private const string LIC19 = "wWCf5WZmBp+V3OEQHUuEopdc2GSzDe8jmHzme9hnKII=";
        private const string LIC20 = "CvZG3ufaGhpzILrEgmLEruyexL35w2DZ8Mu7WHNSeUk5Tfsc6NlyTBxS3BRmQpZ6";

        // suffix added to the Ini keys in order to make them different
        // from the registry keys
        private const string INI_SUFFIX = "L2";

        // prefix added to the Ini key encryption key
        private const string INI_ENCRYPTION_PREFIX = "NEIL";

        // Maximum number of times a fraudulent license key can be entered
        // in one day
        private const int
            MAX_FAILED_ATTEMPTS = 50,
            MAX_TRIAL_EXTENSIONS = 2;

        // Current encryption version
        private const Int32 _encryptionVersion = 2;

        //Encryption "Password" only used with new licenses
        private const string _encryptionPassword = @"ENCRYPTION_PASSWORD_PLACEHOLDER";

        #endregion Constants

        #region Member Variables

        /// <summary>
        /// _userName and _license are the current inputs, while _savedUserName and _savedLicense
        /// hold decrypted stored values that SetTargetLicense uses to fill blank inputs. The
        /// KeyName fields come from CombineKey. The date fields hold en-US short-date strings
        /// decrypted from the registry, and the _ini copies come from the INI file. An empty string
        /// means nothing was found.
        /// </summary>
        private string
            _iniPath = string.Empty,
            _productCode = string.Empty,
            _productShortName = string.Empty,
            _productFullName = string.Empty,
            _website = string.Empty,
            _userName = string.Empty,
            _savedUserName = string.Empty,
            _license = string.Empty,
            _savedLicense = string.Empty,
            _installationDate = string.Empty,
            _lastRunDate = string.Empty,
            _userNameKeyName = string.Empty,
            _licenseKeyName = string.Empty,
            _installationDateKeyName = string.Empty,
            _lastRunDateKeyName = string.Empty,
            _failedAttemptsTodayKeyName = string.Empty,
            _trialExtensionsKeyName = string.Empty,
            _iniInstallationDate = string.Empty,
            _iniLastRunDate = string.Empty,
            _encryptionKey = string.Empty,
            _iniEncryptionKey = string.Empty,
            _oldTargetLicense = string.Empty,
            _newTargetLicense = string.Empty;

        /// <summary>
        /// _majorVersion is parsed from the product code and _trialDays defaults to 30. The two
        /// counters are loaded by GetKeys and rewritten to storage whenever they change.
        /// </summary>
        private int
            _majorVersion,
            _trialDays = 30,
            _trialExtensions,
            _failedAttemptsToday;

        /// <summary>
        /// While both dates stay at MinValue, BetaExpired returns true on any real date, so
        /// TrialValid goes on to its installation-date checks. Setting BetaExpirationDate to a
        /// future date makes TrialValid succeed early unless today precedes _betaStartDate.
        /// </summary>
        private DateTime
            _betaStartDate = DateTime.MinValue,
            _betaExpirationDate = DateTime.MinValue;

        /// <summary>
        /// Set by most public paths and cleared by CheckLicense and StartTrial. The three-argument
        /// ValidateLicense fills it only on rejection, and its caller reads a non-empty value as
        /// the signal to stop and return false.
        /// </summary>
        private string _additionalInfo = string.Empty;
        public string AdditionalInfo => _additionalInfo;

        /// <summary>
        /// Recreated on every SetupVariables call, pointing at the per-user INI mirror of the
        /// registry values.
        /// </summary>
        private IniFile _iniFile;

        /// <summary>
        /// Becomes true only at the end of a successful ValidateLicense and is reset to false at
        /// the start of LicenseCheckNonSilverlightProducts.
        /// </summary>
        private bool _licensedUser;
        /// <summary>
        /// Parsed from the last word of the user name by PopulateOrderNumber. It keeps its previous
        /// value, initially 0, when that word is not all digits.
        /// </summary>
        private long _orderNumber;

        /// <summary>
        /// Static cache shared by every instance, so the first result computed by IsService applies
        /// for the rest of the process.
        /// </summary>
        private static bool? _isService;

        #endregion Member Variables

        #region Public Properties

        public int FailedAttemptsToday => _failedAttemptsToday;

        public int TrialExtensions => _trialExtensions;

        public int TrialDays { get => _trialDays; set => _trialDays = value; }

        public DateTime BetaExpirationDate { get => _betaExpirationDate; set => _betaExpirationDate = value; }

        public bool LicensedUser => _licensedUser;

        public string UserName
        {
            get => _userName;
            set
            {
                _userName = value;
                // SetupVariables must run first because SetTargetLicense reads the
                // _productShortName and _majorVersion it sets. A blank value assigned here falls
                // back to the saved value loaded at construction.
                SetupVariables();
                SetTargetLicense();
            }
        }

        public string License
        {
            get => _license;
            set
            {
                _license = value;
                // Same order as the UserName setter: key names and version first, then the target
                // strings built from them.
                SetupVariables();
                SetTargetLicense();
            }
        }

        #endregion Public Properties

        #region Constructors

        public LicensingLibrary(string productCode, string productName, string website, string userName, string license)
        {
            // The product code is trimmed before parsing, so surrounding spaces do not end up in
            // the short name or break the version conversion.
            _productCode = productCode.Trim();

            // A null user name or license is treated as empty, so the Trim calls below and the
            // later string checks never see null.
            userName = userName ?? string.Empty;
            license = license ?? string.Empty;

            _userName = userName.Trim();
            _license = license.Trim();
            _productFullName = productName.Trim();
            _website = website.Trim();

            // Compares the untrimmed argument, so only the exact text "Trial" clears both inputs.
            // SetTargetLicense then substitutes any saved name and key.
            if (userName == "Trial")
            {
                _userName = string.Empty;
                _license = string.Empty;
            }

            // Order matters. GetKeys needs the key names and encryption key built by
            // SetupVariables, and SetTargetLicense needs the saved values GetKeys loads. During
            // this first GetKeys, _orderNumber is still 0, so GetPaddingMode picks ISO10126.
            SetupVariables();
            GetKeys();
            SetTargetLicense();
        }

        #endregion Constructors

        #region Private Methods

        /// <summary>
        /// Used by TrialValid when storage is off limits. Falls back to today when the assembly has
        /// no file location, the file is missing, or reading it throws.
        /// </summary>
        private DateTime GetAssemblyDateLastModified()
        {
            var result = DateTime.Today;

            try
            {
                var assembly = Assembly.GetExecutingAssembly();
                if (string.IsNullOrEmpty(assembly.Location) || !File.Exists(assembly.Location))
                {
                    return result;
                }
                result = new FileInfo(assembly.Location).LastWriteTime;
                return result;
            }
            catch (Exception)
            {
                return result;
            }
        }

        /// <summary>
        /// Returns the roaming application-data folder, or the current directory when that folder
        /// comes back blank. It can still return an empty string, and SetupVariables then builds an
        /// INI path that starts with a directory separator.
        /// </summary>
        private static string ApplicationDataPath
        {
            get
            {
                // "C:\Documents and Settings\UserName\Application Data"

                var path = string.Empty;

                try
                {
                    path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                }
                catch (Exception)
                {
                    path = string.Empty;
                }

                if (string.IsNullOrEmpty(path))
                {
                    // grrrr... in svcHost. ApplicationData is blank
                    try
                    {
                        path = Directory.GetCurrentDirectory();
                    }
                    catch (Exception)
                    {
                        path = string.Empty;
                    }
                }

                return path;
            }
        }

        private static bool IsUnix => Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX;

        private static bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;

        private static int OsMajorVersion => Environment.OSVersion.Version.Major;

        /// <summary>
        /// Classifies the process once. Unix, and interactive Windows 6.0 or later, count as not a
        /// service. Non-interactive processes count as a service. Older interactive Windows
        /// inspects the entry point's declaring type.
        /// </summary>
        private bool IsService
        {
            get
            {
                // Only a null cache triggers detection, so every later call returns the cached
                // answer.
                if (_isService == null)
                {
                    // Mono reports every process as not interactive; a Unix process is no service.
                    if (Environment.UserInteractive || IsUnix)
                    {
                        // *********************************
                        // UNIX
                        // *********************************
                        if (IsUnix)
                        {
                            _isService = false;
                            return false;
                        }

                        // *********************************
                        // WINDOWS GUI
                        // *********************************
                        if (IsWindows)
                        {
                            // From Windows major version 6 on, any interactive process is taken as
                            // not a service without inspecting the entry assembly.
                            if (OsMajorVersion >= 6) // Vista, Windows 7
                            {
                                _isService = false;
                                return false;
                            }

                            // A missing entry assembly or entry point is treated as running inside
                            // a service host.
                            var assembly = Assembly.GetEntryAssembly();

                            if (assembly == null)
                            {
                                _isService = true;
                                return true;
                            }

                            var entryPoint = assembly.EntryPoint;

                            if (assembly.EntryPoint == null)
                            {
                                _isService = true;
                                return true;
                            }

                            // When the entry point has no declaring type, the decision is
                            // delegated to IsCppService, which judges by the entry point's name.
                            var reflectedType = entryPoint.ReflectedType;
                            if (reflectedType == null)
                            {
                                // This can happen for C++ .NET applications
                                if (IsCppService(entryPoint))
                                {
                                    _isService = true;
                                    return true;
                                }

                                _isService = false;
                                return false;
                            }

                            var baseType = reflectedType.BaseType;

                            if (baseType == null)
                            {
                                _isService = true;
                                return true;
                            }

                            // True only when the entry point's type derives directly from
                            // ServiceBase; a deeper inheritance chain gives false.
                            _isService = reflectedType.BaseType.FullName == "System.ServiceProcess.ServiceBase";
                        }
                    }
                    else
                        _isService = true;
                }

                // On an interactive platform that is neither Unix nor Win32NT, _isService stays
                // null. Convert.ToBoolean turns that null into false, and detection runs again on
                // the next call.
                return Convert.ToBoolean(_isService);
            }
        }

        /// <summary>
        /// Gates every registry and INI read or write. An attached debugger always allows access,
        /// and an ASP.NET worker or a service always blocks it.
        /// </summary>
        private bool HasAccess()
        {
            if (Debugger.IsAttached)
            {
                return true;
            }

            if (IsAspNet())
            {
                return false;
            }

            if (IsService)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// "main" and "_WinMainCRTStartup" mean an ordinary program, and "_tmain" counts as a
        /// service only with exactly two parameters. Any other name is treated as a service.
        /// </summary>
        private bool IsCppService(MethodInfo entryPoint)
        {
            switch (entryPoint.Name)
            {
                case "main":
                case "_WinMainCRTStartup":
                    return false; // NOT A SVR
                case "_tmain":
                    var methodParameters = entryPoint.GetParameters();
                    if (methodParameters != null && methodParameters.Length == 2)
                    {
                        return true;
                    }

                    return false; // NOT A SVR
            }
            return true; // A SVR
        }

        // Called by constructor
        private void SetTargetLicense()
        {
            if (string.IsNullOrEmpty(_userName))
            {
                _userName = _savedUserName;
            }

            if (string.IsNullOrEmpty(_license))
            {
                _license = _savedLicense;
            }

            PopulateOrderNumber();

            _oldTargetLicense = _productShortName + _userName + _majorVersion.ToString().Trim();

            _newTargetLicense = $"{_productCode};{_orderNumber}";
        }

        /// <summary>
        /// Compares the current process name with two fixed worker-process names; HasAccess denies
        /// storage on a match.
        /// </summary>
        private bool IsAspNet()
        {
            var processName = Process.GetCurrentProcess().ProcessName;

            return processName == "w3wp.exe" || processName == "aspnet_wp.exe";
        }

        /// <summary>
        /// Throws ArgumentException instead of returning false, so whenever it returns, the result
        /// is true.
        /// </summary>
        private bool ValidateInput()
        {
            if ((_userName ?? string.Empty).Trim().Length == 0)
            {
                throw new ArgumentException("_userName: is blank and it is required");
            }

            return true;
        }

        /// <summary>
        /// Dates are stored and compared as these en-US short-date strings (month/day/four-digit
        /// year without leading zeros), so every write and comparison must use this same formatter.
        /// </summary>
        private string UsDateToString(DateTime dt)
        {
            CultureInfo ci = new CultureInfo("en-US");

            return dt.ToString("d", ci);
        }

        /// <summary>
        /// An empty or unparsable value yields today. A missing installation date therefore makes
        /// the trial appear to start today.
        /// </summary>
        private DateTime UsDateToDate(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return DateTime.Today;
            }
            CultureInfo ci = new CultureInfo("en-US");
            DateTime returnValue = DateTime.Today;

            bool result = DateTime.TryParse(value, ci, DateTimeStyles.None, out returnValue);

            if (result)
            {
                return returnValue;
            }
            return DateTime.Today;
        }

        /// <summary>
        /// Throws when the product code yields no short name. Key names combine a prefix with the
        /// short name and version, for example "lk" + "ABC" + "3" gives "lkABC3".
        /// </summary>
        private void SetupVariables()
        {
            _productShortName = GetProductShortName(_productCode);

            if (string.IsNullOrEmpty(_productShortName))
            {
                throw new Exception("_productShortName: Invalid format for product code");
            }

            _majorVersion = GetMajorVersion(_productCode);

            Encryption encryption = new Encryption
            {
                Key = "ENCRYPTION_KEY_PLACEHOLDER"
            };

            _encryptionKey = _productShortName + encryption.Decrypt(EncryptionProvider.RC4, LIC14);

            // The INI copy is encrypted under a prefixed key, so its ciphertext differs from the
            // registry copy of the same value.
            _iniEncryptionKey = INI_ENCRYPTION_PREFIX + _encryptionKey;

            _userNameKeyName = CombineKey("un");
            _licenseKeyName = CombineKey("lk");
            _installationDateKeyName = CombineKey("id");
            _lastRunDateKeyName = CombineKey("lrd");
            _trialExtensionsKeyName = CombineKey("te");
            _failedAttemptsTodayKeyName = CombineKey("fa");

            // Any failure while building the path leaves an empty INI path rather than aborting
            // setup.
            try
            {
                _iniPath = ApplicationDataPath; //C:\Documents and Settings\UserName\Application Data
                _iniPath += INI_PROXY_PATH.Replace('\\', Path.DirectorySeparatorChar);
            }
            catch
            {
                _iniPath = string.Empty;
            }

            _iniFile = new IniFile(_iniPath);
        }

        /// <summary>
        /// Reads the last space-separated word of the user name. "User 1234" has 2 words, so word 2
        /// is "1234" and the order number is 1234. Digit strings beyond Int32 range make
        /// Convert.ToInt32 throw OverflowException.
        /// </summary>
        private void PopulateOrderNumber()
        {
            int spaceCount = NumberOfWords(_userName, " ");

            string lastWord = GetField(_userName, spaceCount, " ");

            if (IsNumeric(lastWord))
            {
                _orderNumber = Convert.ToInt32(lastWord);
            }
        }

        /// <summary>
        /// Stamps today as both installation and last-run date, then reloads so the in-memory
        /// fields match what was just written.
        /// </summary>
        private void StartTrial()
        {
            _additionalInfo = string.Empty;
            SaveToRegistryAndIni(_installationDateKeyName, UsDateToString(DateTime.Today));
            SaveToRegistryAndIni(_lastRunDateKeyName, UsDateToString(DateTime.Today));
            GetKeys();
        }

        /// <summary>
        /// True when today is after the expiration date or before the start date.
        /// </summary>
        private bool BetaExpired()
        {
            bool expired = DateTime.Today > _betaExpirationDate;

            if (expired)
            {
                return true;
            }

            if (DateTime.Today < _betaStartDate)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks all four date copies, registry and INI, for install and last run.
        /// </summary>
        private bool AllKeysBlank()
        {
            return string.IsNullOrEmpty(_lastRunDate)
                && string.IsNullOrEmpty(_installationDate)
                && string.IsNullOrEmpty(_iniInstallationDate)
                && string.IsNullOrEmpty(_iniLastRunDate);
        }

        /// <summary>
        /// True only when some, but not all, of the four date values are blank. TrialValid starts a
        /// new trial in either case.
        /// </summary>
        private bool SomeKeysBlank()
        {
            if (AllKeysBlank())
            {
                return false;
            }

            if (string.IsNullOrEmpty(_lastRunDate))
            {
                return true;
            }

            if (string.IsNullOrEmpty(_installationDate))
            {
                return true;
            }

            if (string.IsNullOrEmpty(_iniInstallationDate))
            {
                return true;
            }

            if (string.IsNullOrEmpty(_iniLastRunDate))
            {
                return true;
            }

            // No blank keys
            return false;
        }

        /// <summary>
        /// GetLastRunDate runs before GetFailedAttemptsToday and GetTrialExtensions because both
        /// consult _lastRunDate. A blank stored value leaves the earlier in-memory string in place.
        /// </summary>
        private void GetKeys()
        {
            GetUserName();
            GetLicense();
            GetLastRunDate();
            GetInstallationDate();
            GetFailedAttemptsToday();
            GetTrialExtensions();
        }

        /// <summary>
        /// When neither last-run date exists, the counter is reset to 0 and written. Otherwise only
        /// the registry copy is read, and a non-numeric result keeps the current value.
        /// </summary>
        private void GetTrialExtensions()
        {
            Encryption encryption = new Encryption();
            encryption.Key = _encryptionKey;
            encryption.PaddingMode = GetPaddingMode();

            // key not set... initialize it
            if (string.IsNullOrEmpty(_lastRunDate) && string.IsNullOrEmpty(_iniLastRunDate))
            {
                _trialExtensions = 0;
                SaveToRegistryAndIni(_trialExtensionsKeyName, _trialExtensions.ToString());
                return;
            }

            string encrypted = ReadFromRegistry(_trialExtensionsKeyName);

            if (!string.IsNullOrEmpty(encrypted))
            {
                string resultString = encryption.Decrypt(EncryptionProvider.RC4, encrypted);

                if (resultString.Length > 0 && IsNumeric(resultString))
                {
                    _trialExtensions = Convert.ToInt32(resultString);
                }
            }
        }

        // Failed attemps to key per day
        private void GetFailedAttemptsToday()
        {
            Encryption encryption = new Encryption();
            encryption.Key = _encryptionKey;
            encryption.PaddingMode = GetPaddingMode();

            // The counter is per day. When the stored last-run date is not today's string, it
            // resets to 0 and is saved before any read.
            if (_lastRunDate != UsDateToString(DateTime.Today))
            {
                _failedAttemptsToday = 0;
                SaveToRegistryAndIni(_failedAttemptsTodayKeyName, _failedAttemptsToday.ToString());
                return;
            }

            // Last run date is today = continue

            string encrypted = ReadFromRegistry(_failedAttemptsTodayKeyName);

            if (!string.IsNullOrEmpty(encrypted))
            {
                string resultString = encryption.Decrypt(EncryptionProvider.RC4, encrypted);

                if (resultString.Length > 0)
                {
                    _failedAttemptsToday = Convert.ToInt32(resultString);
                }
            }
        }

        /// <summary>
        /// Order numbers below 100001 use ISO10126 and higher ones use PKCS7. For example, 100000
        /// gives ISO10126 and 100001 gives PKCS7. Every reader and writer must pick the same mode
        /// for the same value.
        /// </summary>
        private PaddingMode GetPaddingMode()
        {
            if (_orderNumber < 100001)
            {
                return PaddingMode.ISO10126;
            }

            return PaddingMode.PKCS7;
        }

        /// <summary>
        /// A portable install reads the License.ini beside the program, and any other install reads
        /// the registry. The value is decrypted into _savedUserName, which SetTargetLicense uses as
        /// a fallback.
        /// </summary>
        private void GetUserName()
        {
            string stored = IsPortableApp() ? LoadUserNameFromCurrentDirectory() : ReadFromRegistry(_userNameKeyName);

            if (!string.IsNullOrEmpty(stored))
            {
                Encryption encryption = new Encryption();
                encryption.Key = _encryptionKey;
                encryption.PaddingMode = GetPaddingMode();
                _savedUserName = encryption.Decrypt(EncryptionProvider.RC4, stored);
            }
        }

        /// <summary>
        /// Same source choice as GetUserName, filling _savedLicense for SetTargetLicense.
        /// </summary>
        private void GetLicense()
        {
            string stored = IsPortableApp() ? LoadLicenseFromCurrentDirectory() : ReadFromRegistry(_licenseKeyName);

            if (!string.IsNullOrEmpty(stored))
            {
                Encryption encryption = new Encryption();
                encryption.Key = _encryptionKey;
                encryption.PaddingMode = GetPaddingMode();
                _savedLicense = encryption.Decrypt(EncryptionProvider.RC4, stored);
            }
        }

        /// <summary>
        /// The INI copy is read only when the registry copy exists, reusing the same Encryption
        /// object after swapping in the INI key. ReadFromIni appends the suffix itself.
        /// </summary>
        private void GetLastRunDate()
        {
            string stored = ReadFromRegistry(_lastRunDateKeyName);

            if (!string.IsNullOrEmpty(stored))
            {
                Encryption encryption = new Encryption();
                encryption.Key = _encryptionKey;
                encryption.PaddingMode = GetPaddingMode();
                _lastRunDate = encryption.Decrypt(EncryptionProvider.RC4, stored);
                encryption.Key = _iniEncryptionKey;

                stored = ReadFromIni(_lastRunDateKeyName);
                if (!string.IsNullOrEmpty(stored))
                {
                    _iniLastRunDate = encryption.Decrypt(EncryptionProvider.RC4, stored);
                }
            }
        }

        /// <summary>
        /// Mirrors GetLastRunDate: the registry value is decrypted first, then the INI value under
        /// the INI key.
        /// </summary>
        private void GetInstallationDate()
        {
            string stored = ReadFromRegistry(_installationDateKeyName);

            if (!string.IsNullOrEmpty(stored))
            {
                Encryption encryption = new Encryption();
                encryption.Key = _encryptionKey;
                encryption.PaddingMode = GetPaddingMode();
                _installationDate = encryption.Decrypt(EncryptionProvider.RC4, stored);
                encryption.Key = _iniEncryptionKey;

                stored = ReadFromIni(_installationDateKeyName);
                if (!string.IsNullOrEmpty(stored))
                {
                    _iniInstallationDate = encryption.Decrypt(EncryptionProvider.RC4, stored);
                }
            }
        }

        /// <summary>
        /// For example, prefix "te" with short name "ABC" and version 3 gives "teABC3", so counters
        /// stay separate per product and major version.
        /// </summary>
        private string CombineKey(string prefix)
        {
            return prefix + _productShortName + _majorVersion.ToString().Trim();
        }

        /// <summary>
        /// Reads from the "Software" section using the suffixed key name. Blocked access or any
        /// exception returns an empty string, which callers treat as not stored.
        /// </summary>
        private string ReadFromIni(string key)
        {
            if (!HasAccess())
            {
                return string.Empty;
            }

            try
            {
                return _iniFile.IniReadValue("Software", key + INI_SUFFIX);
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Opens the subkey under HKEY_CURRENT_USER read-only. A missing subkey or value, blocked
        /// access or any exception returns an empty string.
        /// </summary>
        private string ReadFromRegistry(string key)
        {
            if (!HasAccess())
            {
                return string.Empty;
            }

            try
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(PROXY_PATH);

                if (regKey == null)
                {
                    return string.Empty;
                }
                return regKey.GetValue(key, string.Empty).ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Encrypts the same plaintext twice, once under the registry key and once under the INI
        /// key. The INI name gets its suffix here, before SaveToIniFile is called.
        /// </summary>
        private void SaveToRegistryAndIni(string key, string value)
        {
            Encryption encryption = new Encryption();
            encryption.Key = _encryptionKey;
            encryption.PaddingMode = GetPaddingMode();

            SaveToRegistry(key, encryption.Encrypt(EncryptionProvider.RC4, value));

            encryption.Key = _iniEncryptionKey;

            SaveToIniFile(key + INI_SUFFIX, encryption.Encrypt(EncryptionProvider.RC4, value));
        }

        /// <summary>
        /// The write permission is demanded before the key is created. Any exception is swallowed,
        /// so a failed write leaves the old value and reports nothing.
        /// </summary>
        private void SaveToRegistry(string key, string value)
        {
            if (!HasAccess())
            {
                return;
            }

            try
            {
                RegistryPermission reg = new RegistryPermission(RegistryPermissionAccess.Write, PROXY_PATH);
                reg.Demand();

                var subKey = Registry.CurrentUser.CreateSubKey(PROXY_PATH);

                subKey?.SetValue(key, value, RegistryValueKind.String);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Skips the write when access is blocked or the INI path is not writable, and swallows
        /// write errors.
        /// </summary>
        private void SaveToIniFile(string key, string value)
        {
            if (!HasAccess() || !_iniFile.INIPathWritable)
            {
                return;
            }

            try
            {
                _iniFile.IniWriteValue("Software", key, value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Upper-cases the input and keeps only spaces and A to Z. For example, "ab-1 c" becomes
        /// "AB C". Non-ASCII characters encode to '?' (63) and are dropped.
        /// </summary>
        private string UpperLetterSpace(string value)
        {
            var returnString = string.Empty;

            value = (value ?? string.Empty).ToUpper();

            for (var i = 1; i <= value.Length; i++)
            {
                var temp = Mid(value, i, 1);
                if (temp == " " || Asc(temp) >= 65 && Asc(temp) <= 90)
                {
                    returnString = returnString + temp;
                }
            }

            return returnString.Trim();
        }

        /// <summary>
        /// The first '-' field, for example "ABC" from "ABC-V3". A code without '-' returns the
        /// whole string.
        /// </summary>
        private static string GetProductShortName(string productCode)
        {
            return GetField(productCode, 1, "-");
        }

        /// <summary>
        /// Drops the first character of the second field: "V3" gives 3 and "V12" gives 12. A code
        /// without a second field leaves an empty string for the conversion.
        /// </summary>
        private static int GetMajorVersion(string productCode)
        {
            return Convert.ToInt32(Mid(GetField(productCode, 2, "-"), 2));
        }

        /// <summary>
        /// New-format keys begin with the encryption version and a semicolon, that is "2;".
        /// </summary>
        private static bool IsNewLicense(string key)
        {
            if (!string.IsNullOrEmpty(key))
            {
                return key.StartsWith(_encryptionVersion.ToString() + ";");
            }
            return
                false;
        }

        /// <summary>
        /// A new-format key "2;&lt;cipher&gt;" is decrypted with the fixed password after removing
        /// the prefix, and any other number of ';'-separated parts returns null. An old-format key
        /// is decrypted whole with the per-product key. Both paths use the same padding mode.
        /// </summary>
        private string DecryptLicenseKey(string key)
        {
            bool isNewlicense = IsNewLicense(key);

            Encryption encryption = new Encryption();

            if (isNewlicense)
            {
                encryption.Key = _encryptionPassword;
                encryption.PaddingMode = GetPaddingMode();
            }
            else
            {
                encryption.Key = _encryptionKey;
                encryption.PaddingMode = GetPaddingMode();
            }

            if (isNewlicense)
            {
                String[] strlist = key.Split(new Char[] { ';' });

                if (strlist.Length != 2)
                {
                    return null;
                }
                else
                    key = strlist[1];
            }

            // Old version
            if (!isNewlicense)
            {
                return encryption.Decrypt(EncryptionProvider.RC4, key);
            }

            return encryption.Decrypt(EncryptionProvider.RC4, key);
        }

        #endregion //Private Methods

        #region Public Methods

        // is the trial extension code correct
        public bool ExtendTrial(string trialExtension)
        {
            GetKeys();

            if ((trialExtension ?? string.Empty).Trim().Length == 0)
            {
                _additionalInfo = "Trial extension code blank.  Please submit a support ticket for a trial extension of " + _productFullName + " at http://lorsarix.com";

                return false;
            }

            //  Check if it contains "="
            if (!trialExtension.EndsWith("="))
            {
                _additionalInfo = "This is the constructor for applying a trial extension.  You have input an invalid trial extension.  If you are trying to apply your license, see the licensing section in the help file to learn how to apply the license.";
                return false;
            }

            if (_trialExtensions >= MAX_TRIAL_EXTENSIONS)
            {
                _additionalInfo = "The maximum number of trial extensions has been reached. You must purchase a license key for " + _productFullName + " at " + _website;
                return false;
            }

            if (_failedAttemptsToday >= MAX_FAILED_ATTEMPTS)
            {
                _additionalInfo = "Invalid trial extension code.  Please submit a support ticket for a trial extension of " + _productFullName + " at http://lorsarix.com";

                return false;
            }

            Encryption encryption = new Encryption();
            encryption.Key = _encryptionKey;
            encryption.PaddingMode = GetPaddingMode();

            string decrypted = encryption.Decrypt(EncryptionProvider.RC4, trialExtension);

            if (decrypted == UsDateToString(DateTime.Today)
                || decrypted == UsDateToString(DateTime.Today.AddDays(-1))
                || decrypted == UsDateToString(DateTime.Today.AddDays(1)))
            {
                _trialExtensions++;
                SaveToRegistryAndIni(_trialExtensionsKeyName, _trialExtensions.ToString());

                _additionalInfo = "Trial extension successfull for " + _productFullName + ".";
                // StartTrial clears _additionalInfo, so the success message set just above is
                // lost. On return the message is empty.
                StartTrial();

                return true;
            }

            _additionalInfo = "Invalid trial extension code.  Please submit a support ticket for a trial extension of " + _productFullName + " at http://lorsarix.com";

            return false;
        }

        // Trial X days remaining out of X days
        public string TrialMessage()
        {
            // Reloads stored state first, because TrialDaysLeft reads _installationDate.
            GetKeys();

            int nDaysLeft = TrialDaysLeft();

            if (nDaysLeft == 1)
            {
                return "There is 1 day remaining out of " + _trialDays + " days.  Please purchase " + _productFullName + " now at " + _website;
            }

            return "There are " + nDaysLeft + " days remaining out of " + _trialDays + " days.  Please purchase "
                   + _productFullName + " at " + _website;
        }

        // gets the amount of days till expired
        public int TrialDaysLeft()
        {
            if (!TrialValid())
            {
                return 0;
            }
            DateTime expiration = UsDateToDate(_installationDate).AddDays(_trialDays);
            TimeSpan remaining = expiration - DateTime.Today;

            if (remaining.TotalDays >= 0
                && remaining.TotalDays <= _trialDays)
            {
                return (int)remaining.TotalDays;
            }

            return 0;
        }

        /// <summary>
        /// Short names starting with "SV" or "WP" go to DecryptKeySilverlightProduct, which returns
        /// an empty string.
        /// </summary>
        public string DecryptKey(string encrypted)
        {
            if (IsSilverlightProduct())
            {
                return DecryptKeySilverlightProduct(encrypted);
            }
            return DecryptLicenseKey(encrypted);
        }

        private string DecryptKeySilverlightProduct(string encrypted)
        {
            return string.Empty;
        }

        // Main license checking logic
        public bool CheckLicense()
        {
            _additionalInfo = string.Empty;

            if (Wist())
            {
                return true;
            }

            if (!string.IsNullOrEmpty(_userName))
            {
                if (_userName != "Jane Sample")
                {
                    if (!char.IsNumber(_userName[_userName.Length - 1]))
                    {
                        _additionalInfo = "Invalid User Name. Please input the user name from your receipt. Please see the licensing section in the help file.";
                        return false;
                    }
                }
            }

            if (IsSilverlightProduct())
            {
                return LicenseCheckSilverlightProducts();
            }

            return LicenseCheckNonSilverlightProducts();
        }

        /// <summary>
        /// Succeeds only for short name "SFTP" when both the user name and the license exactly
        /// match the single dictionary entry. It sets the message but not _licensedUser.
        /// </summary>
        private bool Wist()
        {
            Dictionary<string, string> whitelist = new Dictionary<string, string>();
            whitelist.Add("Sample Company 102456", "QueOEVgVAFp4DxmFQ++rax9ATgFsDg6BTT46O6ivnXw=");

            if (_productShortName == "SFTP"
                && whitelist.ContainsKey(_userName)
                && whitelist[_userName] == _license)
            {
                _additionalInfo = "Valid license";
                return true;
            }
            return false;
        }

        /// <summary>
        /// Any short name starting with "SV" or "WP" is routed to the Silverlight path, which
        /// returns false.
        /// </summary>
        private bool IsSilverlightProduct()
        {
            return _productShortName.StartsWith("SV") || _productShortName.StartsWith("WP");
        }

        private bool LicenseCheckSilverlightProducts()
        {

            return false;
        }

        /// <summary>
        /// "WIZ" is accepted outright unless a debugger is attached. A service with a license
        /// validates without reloading storage. Otherwise the order is: reload, daily failure cap,
        /// validate the key, or fall back to the trial.
        /// </summary>
        private bool LicenseCheckNonSilverlightProducts()
        {
            if (!Debugger.IsAttached)
            {
                if (_productShortName == "WIZ")
                {
                    _additionalInfo = "Valid license";
                    return true;
                }
            }

            _licensedUser = false; // Defaults to the trial

            // A service cannot read storage (HasAccess is false), so a supplied key is validated
            // directly.
            if (!string.IsNullOrEmpty(_license) && IsService)
            {
                return ValidateLicense();
            }

            GetKeys();

            // The daily cap blocks key checks only, so an empty license can still reach the trial
            // check below.
            if (_license.Length > 0 && _failedAttemptsToday >= MAX_FAILED_ATTEMPTS)
            {
                _additionalInfo = "Max Attempts. Invalid license key for " + _productFullName + ".  Please log a support ticket at http://lorsarix.com";
                return false;
            }

            if (_license.Length > 0)
            {
                return ValidateLicense();
            }

            if (TrialValid())
            {
                if (string.IsNullOrEmpty(_additionalInfo))
                { // There may be a value in _additionalInfo regardless
                    _additionalInfo = TrialMessage();
                }
                return true;
            }

            if (string.IsNullOrEmpty(_additionalInfo))
            {
                _additionalInfo = "Your trial of " + _productFullName + " has expired.  Please purchase a full version at " + _website;
            }
            return false;
        }

        /// <summary>
        /// First compares the decrypted key with the target string for its format. On a mismatch it
        /// tries an upgrade path via the three-argument overload. A final mismatch counts a failed
        /// attempt. A match is saved, then checked by FraudLogic unless running as a service.
        /// </summary>
        private bool ValidateLicense()
        {
            bool isNewlicense = IsNewLicense(_license);

            string decrypted = DecryptLicenseKey(_license);

            var match = decrypted == (isNewlicense ? _newTargetLicense : _oldTargetLicense);

            // A new-format key decrypts to "CODE;ORDER". Its product and version are re-parsed so
            // a key for another version or a suite can still pass. A rejection message from the
            // overload ends the check at once.
            if (!match && isNewlicense)
            {
                if (!string.IsNullOrEmpty(decrypted))
                {
                    string[] decryptedData = decrypted.Split(new Char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                    if (decryptedData.Length == 2)
                    {
                        string productShortName = GetProductShortName(decryptedData[0]);

                        int majorVersion = GetMajorVersion(decryptedData[0]);

                        long orderNumber = Convert.ToInt64(decryptedData[1]);
                        match = ValidateLicense(productShortName, majorVersion, orderNumber);
                        if (!string.IsNullOrEmpty(_additionalInfo))
                        {
                            return false;
                        }
                    }
                }
            }

            // An old-format key decrypts to short name + user name + version. The last
            // space-separated word holds the order number followed by a single version digit:
            // "12343" gives version 3 and order 1234.
            if (!match)
            {
                if (isNewlicense == false)
                {
                    if (!string.IsNullOrEmpty(decrypted))
                    {
                        if (decrypted.StartsWith(_productShortName))
                        {
                            string sLastWord = GetLastWord(decrypted, " ");
                            string productShortName = _productShortName;
                            int majorVersion = Convert.ToInt32(Right(sLastWord, 1));

                            string sNumber = sLastWord.Substring(0, sLastWord.Length - 1);

                            if (IsNumeric(sNumber))
                            {
                                long orderNumber = Convert.ToInt64(sNumber);
                                match = ValidateLicense(productShortName, majorVersion, orderNumber);
                                if (!string.IsNullOrEmpty(_additionalInfo))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            if (match == false)
            {
                // The counter stops at MAX_FAILED_ATTEMPTS, and LicenseCheckNonSilverlightProducts
                // refuses keys once it is reached for today.
                if (_failedAttemptsToday < MAX_FAILED_ATTEMPTS)
                {
                    _failedAttemptsToday++;
                    SaveToRegistryAndIni(_failedAttemptsTodayKeyName, _failedAttemptsToday.ToString());
                }

                _additionalInfo = "Invalid user name or license key for " + _productFullName + ". The user name entered was \"" + _userName + "\". The license key entered was \"" + _license + "\". Please see this FAQ: http://new.lorsarix.com";

                return false;
            }

            // Services skip saving and the fraud check because HasAccess denies them storage.
            if (!IsService)
            {
                if (IsPortableApp())
                {
                    SaveLicenseToCurrentDirectory();
                }
                else
                {
                    SaveToRegistryAndIni(_userNameKeyName, _userName);
                    SaveToRegistryAndIni(_licenseKeyName, _license);
                }

                {
                    // Built from the product, user and key. Its ValidLicense can still reject a
                    // key that decrypted correctly, and its message replaces ours.
                    FraudLogic fraudLogic = new FraudLogic(_productShortName, _productFullName, _website, _userName, _license);
                    if (!fraudLogic.ValidLicense)
                    {
                        _additionalInfo = fraudLogic.AdditionalInfo;
                        return false;
                    }
                }
            }

            _additionalInfo = "Valid license";

            _licensedUser = true;
            return true;
        }

        /// <summary>
        /// Reads from the portable License.ini, section named after the short name. The value is
        /// still encrypted, and GetUserName decrypts it.
        /// </summary>
        private string LoadUserNameFromCurrentDirectory()
        {
            return new IniFile(Path.Combine(Util.GetCurrentDirectory(), "License.ini")).IniReadValue(_productShortName, _userNameKeyName);
        }

        private string LoadLicenseFromCurrentDirectory()
        {
            return new IniFile(Path.Combine(Util.GetCurrentDirectory(), "License.ini")).IniReadValue(_productShortName, _licenseKeyName);
        }

        /// <summary>
        /// Both values are encrypted with the registry key, not the INI key, which matches how
        /// GetUserName and GetLicense decrypt them.
        /// </summary>
        private void SaveLicenseToCurrentDirectory()
        {
            IniFile file = new IniFile(Path.Combine(Util.GetCurrentDirectory(), "License.ini"));

            Encryption encryption = new Encryption();
            encryption.Key = _encryptionKey;
            encryption.PaddingMode = GetPaddingMode();

            file.IniWriteValue(_productShortName, _userNameKeyName, encryption.Encrypt(EncryptionProvider.RC4, _userName));
            file.IniWriteValue(_productShortName, _licenseKeyName, encryption.Encrypt(EncryptionProvider.RC4, _license));
        }

        /// <summary>
        /// A case-sensitive substring test on the current directory path.
        /// </summary>
        private static bool IsPortableApp()
        {
            return Util.GetCurrentDirectory().Contains("PortableApps");
        }

        /// <summary>
        /// The order number must equal the one parsed from the user name. The same product with an
        /// equal or higher version passes, so a key for version 5 unlocks version 3. A "GOLD" suite
        /// key passes when its version meets the product's ladder row.
        /// </summary>
        private bool ValidateLicense(string productShortName, int majorVersion, long orderNumber)
        {
            if (orderNumber != _orderNumber)
            {
                return false;
            }

            // A wrong order number returns false without a message, so the caller continues and
            // records a failed attempt.
            if (productShortName == _productShortName && majorVersion >= _majorVersion)
            {
                return true;
            }

            // This cipher, under the fixed password, is used only to encrypt the order number
            // shown in the messages below.
            Encryption encryption = new Encryption();
            encryption.Key = _encryptionPassword;

            if (productShortName == "GOLD")
            {
                // Each row pairs a minimum suite version with the highest product version it
                // unlocks. For "DAL", suite 17 or later unlocks product versions up to 2, while
                // suite 6 unlocks only version 1.
                switch (_productShortName)
                {
                    case "DAL":
                        if (majorVersion >= 6 && _majorVersion == 1) { return true; }

                        if (majorVersion >= 17 && _majorVersion <= 2) { return true; }
                        if (majorVersion >= 25 && _majorVersion <= 3) { return true; }
                        if (majorVersion >= 33 && _majorVersion <= 4) { return true; }
                        if (majorVersion >= 44 && _majorVersion <= 5) { return true; }
                        break;

                    case "STAXES":
                        if (majorVersion >= 18 && _majorVersion == 1) { return true; }
                        break;

                    case "DEVICEUA":
                        if (majorVersion >= 24 && _majorVersion == 1) { return true; }
                        break;

                    case "DBSCH":
                        if (majorVersion >= 21 && _majorVersion == 1) { return true; }

                        if (majorVersion >= 41 && _majorVersion <= 2) { return true; }
                        if (majorVersion >= 43 && _majorVersion <= 3) { return true; }
                        break;

                    case "NINJALT":
                        if (majorVersion >= 29 && _majorVersion <= 3) { return true; }
                        break;

                    case "SCODEA":
                        if (majorVersion >= 50 && _majorVersion == 1) { return true; }
                        break;

                    case "CDSCH":
                        if (majorVersion >= 32 && _majorVersion == 1) { return true; }
                        break;

                    case "EASYDB":
                        if (majorVersion >= 27 && _majorVersion == 1) { return true; }

                        if (majorVersion >= 33 && _majorVersion <= 2) { return true; }
                        break;

                    case "CODEGEN":
                        if (majorVersion >= 38 && _majorVersion == 1) { return true; }
                        break;

                    case "NINJAPRO":
                        if (majorVersion >= 30 && _majorVersion <= 3) { return true; }
                        break;

                    case "FSL":
                        if (majorVersion >= 31 && _majorVersion == 1) { return true; }
                        break;

                    case "CACHE":
                        if (majorVersion >= 26 && _majorVersion == 3) { return true; }

                        if (majorVersion >= 2 && _majorVersion == 1) { return true; }
                        break;

                    case "DEVMTOOL":
                        if (majorVersion >= 42 && _majorVersion == 1) { return true; }
                        break;

                    case "LOG":
                        if (majorVersion >= 1 && _majorVersion == 1) { return true; }

                        if (majorVersion >= 8 && _majorVersion <= 2) { return true; }

                        if (majorVersion >= 39 && _majorVersion <= 3) { return true; }
                        break;

                    case "ADIFF":
                        if (majorVersion >= 1 && _majorVersion <= 3) { return true; }

                        if (majorVersion >= 4 && _majorVersion <= 4) { return true; }

                        if (majorVersion >= 9 && _majorVersion <= 5) { return true; }
                        break;

                    case "CONC":
                        if (majorVersion >= 13 && _majorVersion == 1) { return true; }

                        if (majorVersion >= 33 && _majorVersion <= 2) { return true; }
                        break;

                    case "CRYPT":
                        if (majorVersion >= 1 && _majorVersion == 1) { return true; }

                        if (majorVersion >= 6 && _majorVersion <= 2) { return true; }

                        if (majorVersion >= 19 && _majorVersion <= 3) { return true; }

                        if (majorVersion >= 23 && _majorVersion <= 4) { return true; }

                        if (majorVersion >= 34 && _majorVersion <= 5) { return true; }
                        break;

                    case "CFG":
                        if (majorVersion >= 12 && _majorVersion == 1) { return true; }

                        if (majorVersion >= 51 && _majorVersion <= 2) { return true; }
                        break;

                    case "PGP":
                        if (majorVersion >= 18 && _majorVersion == 1) { return true; }
                        break;

                    case "CSV":
                        if (majorVersion >= 28 && _majorVersion <= 3) { return true; }

                        if (majorVersion >= 15 && _majorVersion <= 2) { return true; }

                        if (majorVersion >= 9 && _majorVersion == 1) { return true; }
                        break;

                    case "FTP":
                        if (majorVersion >= 1 && _majorVersion <= 2) { return true; }
                        if (majorVersion >= 2 && _majorVersion <= 4) { return true; }
                        if (majorVersion >= 3 && _majorVersion <= 5) { return true; }
                        if (majorVersion >= 6 && _majorVersion <= 6) { return true; }
                        if (majorVersion >= 13 && _majorVersion <= 7) { return true; }
                        if (majorVersion >= 23 && _majorVersion <= 8) { return true; }
                        if (majorVersion >= 36 && _majorVersion <= 9) { return true; }
                        break;

                    case "USPS":
                        if (majorVersion >= 14 && _majorVersion == 1) { return true; }

                        if (majorVersion >= 44 && _majorVersion <= 2) { return true; }
                        break;

                    case "HTMLR":
                        if (majorVersion >= 49 && _majorVersion == 1) { return true; }
                        break;

                    case "USPROC":
                        if (majorVersion >= 1 && _majorVersion == 1) { return true; }
                        break;

                    case "LINKT":
                        if (majorVersion >= 16 && _majorVersion == 1) { return true; }

                        if (majorVersion >= 46 && _majorVersion == 2) { return true; }
                        break;

                    case "INSTALL":
                        if (majorVersion >= 22 && _majorVersion == 1) { return true; }
                        break;

                    case "MAIL":
                        if (majorVersion >= 8 && _majorVersion <= 2) { return true; }

                        if (majorVersion >= 23 && _majorVersion <= 3) { return true; }

                        if (majorVersion >= 37 && _majorVersion <= 4) { return true; }

                        if (majorVersion >= 1 && _majorVersion == 1) { return true; }
                        break;

                    case "NUNIT":
                        if (majorVersion >= 7 && _majorVersion <= 2) { return true; }

                        if (majorVersion >= 1 && _majorVersion == 1) { return true; }
                        break;

                    case "SFTP":
                        if (majorVersion >= 3 && _majorVersion == 1) { return true; }

                        if (majorVersion >= 6 && _majorVersion <= 2) { return true; }

                        if (majorVersion >= 7 && _majorVersion <= 3) { return true; }

                        if (majorVersion >= 13 && _majorVersion <= 4) { return true; }

                        if (majorVersion >= 15 && _majorVersion <= 5) { return true; }

                        if (majorVersion >= 23 && _majorVersion <= 6) { return true; }

                        if (majorVersion >= 35 && _majorVersion <= 7) { return true; }

                        if (majorVersion >= 47 && _majorVersion <= 8) { return true; }
                        break;

                    case "ADDRP":
                        if (majorVersion >= 54 && _majorVersion == 1) { return true; }
                        break;

                    case "NAMEP":
                        if (majorVersion >= 23 && _majorVersion <= 3) { return true; }

                        if (majorVersion >= 20 && _majorVersion <= 2) { return true; }

                        if (majorVersion >= 16 && _majorVersion == 1) { return true; }
                        break;

                    case "WIZ":
                        if (majorVersion >= 1 && _majorVersion == 1) { return true; }
                        break;

                    case "DOCX":
                        if (majorVersion >= 11 && _majorVersion == 1) { return true; }

                        if (majorVersion >= 53 && _majorVersion <= 2) { return true; }
                        break;

                    case "PGEN":
                        if (majorVersion >= 48 && _majorVersion == 1) { return true; }
                        break;

                    case "WHAT":
                        if (majorVersion >= 10 && _majorVersion == 1) { return true; }

                        if (majorVersion >= 45 && _majorVersion <= 2) { return true; }
                        break;

                    case "XLSX":
                        if (majorVersion >= 10 && _majorVersion == 1) { return true; }

                        if (majorVersion >= 52 && _majorVersion == 2) { return true; }
                        break;

                    case "SVNINJALT":
                        if (majorVersion >= 3 && _majorVersion == 1) { return true; }
                        break;

                    case "SVNINJAPRO":
                        if (majorVersion >= 3 && _majorVersion == 1) { return true; }

                        if (majorVersion >= 5 && _majorVersion <= 2) { return true; }
                        break;

                    case "SVNINJAWINRT":
                        if (majorVersion >= 7 && _majorVersion == 1) { return true; }
                        break;
                }

                // Reached when no row matches or the product is not listed, and the message makes
                // the caller return false.
                _additionalInfo = "To use this version of " + _productFullName + " you must upgrade your Gold Suite. Please send this information to us: Order=" + encryption.Encrypt(EncryptionProvider.RC4, _orderNumber.ToString());
            }
            else
            {
                _additionalInfo = "This license key is for a previous version of " + _productFullName + ". Please send this information to us: Order=" + encryption.Encrypt(EncryptionProvider.RC4, _orderNumber.ToString());
            }

            return false;
        }

        // Trial Period Valid?
        public bool TrialValid()
        {
            if (!HasAccess())
            {
                var lastModified = GetAssemblyDateLastModified();
                if (DateTime.Today > lastModified.AddDays(365 + 30))
                {
                    return false;
                }

                return true;
            }

            // Missing or partly missing dates start a new trial from today.
            if (AllKeysBlank() || SomeKeysBlank())
            {
                StartTrial();
                return true;
            }

            if (!BetaExpired())
            {
                return true;
            }

            // A stored last-run date later than today means the clock was set back, and the check
            // fails with a diagnostic message.
            if (UsDateToDate(_lastRunDate) > DateTime.Today)
            {
                _additionalInfo = "Trial Expiration: Backdating; Today " + UsDateToString(DateTime.Today) + ", Last Run Date: " + _lastRunDate + ", Culture: " + CultureInfo.CurrentCulture.Name;
                return false;
            }

            // Passes through day _trialDays + 1 after installation. With 30 days, the 31st day
            // after installation still passes and the 32nd fails. Today is stamped as last-run
            // date before failing.
            if (DateTime.Today > UsDateToDate(_installationDate).AddDays(_trialDays + 1))
            {
                SaveToRegistryAndIni(_lastRunDateKeyName, UsDateToString(DateTime.Today));
                return false;
            }

            // Writes only when the date changed, so repeated checks on the same day do not rewrite
            // storage.
            if (UsDateToString(DateTime.Today) != _lastRunDate)
            {
                SaveToRegistryAndIni(_lastRunDateKeyName, UsDateToString(DateTime.Today));
            }

            return true;
        }

        #endregion //Public Methods

        #region Util

        // Is it a number?
        private static bool IsNumeric(string numberString)
        {
            // Whole-string match of one or more digits. An empty string gives false.
            return Regex.IsMatch(numberString, "^\\d+$");
        }

        //Get part of a string
        private string Mid(object oString, int iStart, int iLength)
        {
            string sString = oString.ToString();

            if (sString.Length < iStart)
            {
                return "";
            }

            return sString.Substring(iStart - 1, iLength);
        }

        // Get a portion
        private static string Mid(object oString, int iStart)
        {
            string sString = oString.ToString();

            int iLength = sString.Length - iStart + 1;

            if (iLength < 1)
            {
                return "";
            }

            return sString.Substring(iStart - 1, iLength);
        }

        /// <summary>
        /// Returns the first byte of the ASCII encoding, or 0 for an empty or null string.
        /// </summary>
        private int Asc(string sInString)
        {
            if (string.IsNullOrEmpty(sInString))
            {
                return 0;
            }

            System.Text.ASCIIEncoding asc = new System.Text.ASCIIEncoding();
            return (int)asc.GetBytes(sInString)[0];
        }

        // Get characters to the right
        private static string Right(object oString, int iLength)
        {
            string sString = oString.ToString();

            // If its too long default to the length of the string
            if (iLength > sString.Length)
            {
                iLength = sString.Length;
            }

            if (iLength <= 0)
            {
                return "";
            }

            return sString.Substring(sString.Length - iLength, iLength);
        }

        // Get last word in string
        private string GetLastWord(string sSentence, string sSeperator)
        {
            int iPosition = NumberOfWords(sSentence, sSeperator);
            if (iPosition == 0)
            {
                return string.Empty;
            }

            return GetField(sSentence, iPosition, sSeperator);
        }

        // How many words?
        private static int NumberOfWords(string sSentence, string sSeperator)
        {
            int iLength = sSentence.Length;
            int iPosition = 0;
            int iWords = 0;

            StringComparison comparison = StringComparison.InvariantCulture;
            for (var i = 0; i < iLength - 1; i++)
            {
                iPosition = sSentence.IndexOf(sSeperator, iPosition, comparison);
                if (iPosition <= -1)
                {
                    break;
                }
                iWords++;
                iPosition = iPosition + sSeperator.Length;
            }

            // If the sentence is not simply empty, and last word doesn't end in sep. increment num. words
            if (iLength > 0 && Right(sSentence, sSeperator.Length) != sSeperator)
            {
                if (iLength > 1)
                {
                    iWords++;
                }
            }

            return iWords;
        }

        // What is the nth word?
        private static string GetField(string sSentence, int iPosition, string sSeperator)
        {
            int iStart = 0;
            int iWordNumber = 1;
            string sWord = "";

            StringComparison comparison = StringComparison.InvariantCulture;
            int iIndex = sSentence.IndexOf(sSeperator, iStart, comparison);

            while (iIndex > -1)
            {
                if (iWordNumber == iPosition)
                {
                    sWord = sSentence.Substring(iStart, iIndex - iStart);
                    break;
                }
                iWordNumber++;
                iStart = iIndex + sSeperator.Length;
                iIndex = sSentence.IndexOf(sSeperator, iStart, comparison);
            }

            // After the last separator, the remaining text is the final field, returned when it is
            // the requested position.
            if (iIndex == -1 && iStart <= sSentence.Length)
            {
                if (iWordNumber == iPosition)
                {
                    sWord = sSentence.Substring(iStart);
                }
            }

            // Return the word
            return sWord;
        }

        #endregion //Util
    }
}
