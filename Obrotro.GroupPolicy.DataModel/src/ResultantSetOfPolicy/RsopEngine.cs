/*
 * Builds Resultant Set of Policy reports, as HTML or XML, through the WMI RSoP providers in two
 * modes. In planning mode it may create a planning session on a domain controller. It then reads
 * that session's enabled GPO links to find policy files on disk, merges them with caller-supplied
 * private policy streams in a policy engine, and renders one report for the computer section and
 * one for the user section. In logging mode it creates a session for one user on a target
 * computer, loads that WMI data into an RSoP document and renders it. Every session that is
 * created is deleted in a finally block, and COM objects are registered with a ComDisposer scoped
 * to each method so they are released when its using block ends. RsopNamespace rewrites WMI
 * namespace paths, and RsopStreamEntry pairs a private policy stream with its format flags.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.DirectoryServices.AccountManagement;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Principal;
using Obrotro.GroupPolicy.Utilities;
using ScriptingLib;

namespace Obrotro.GroupPolicy.DataModel.ResultantSetOfPolicy
{
    /// <summary>
    /// Stateless static entry point: each call opens its own WMI connections and COM objects, so
    /// nothing is shared between calls except the constants below.
    /// </summary>
    public static class RsopEngine
    {
        #region Public Properties

        /// <summary>
        /// Filter-evidence key whose value is the user's SID string; it is only added when no
        /// domain planning session is used.
        /// </summary>
        public const string RSOPUSER = "RSoP_User";

        /// <summary>
        /// Filter-evidence key whose value is a set of group SIDs, taken either from the local
        /// machine account store or from the planning session's SecurityGroups property.
        /// </summary>
        public const string RSOPSECURITYGROUPS = "RSoP_SecurityGroups";

        /// <summary>
        /// Document name passed to Load for private GPOs when the section is neither Computer nor
        /// User.
        /// </summary>
        private const string DefaultGpoName = "private";
        /// <summary>
        /// Document name given to private GPOs loaded for the computer section.
        /// </summary>
        private const string MachineGpoName = "Machine Site Settings";
        /// <summary>
        /// Document name given to private GPOs loaded for the user section.
        /// </summary>
        private const string UserGpoName = "User Site Settings";

        // Document load options requesting NT and LSA SID lookup.
        private const int DocumentGetSidFlags = 0x60;

        #endregion

        #region Xml/Html Report Generation Members

        /// <summary>
        /// One component factory is shared by both sections, so evidence added while computing the
        /// computer report (such as session security groups) is still present for the user report.
        /// Either output is null when that section has no usable GPOs.
        /// </summary>
        public static void GetPlanningModeRsop(
            IEnumerable<RsopStreamEntry> computerPrivateGpos,
            IEnumerable<RsopStreamEntry> userPrivateGpos,
            RsopContext context, 
            RsopFormat format,
            IDictionary<string,object> filterEvidence, 
            out string modelingComputerResult, out string modelingUserResult)
        {
            using (var disposer = new ComDisposer())
            {
                // Registered with the outer disposer, so the factory stays alive until both
                // section reports are built.
                var componentFactory = disposer.Add(new ObrotroRsopInteropLib.ObrotroRSoPComponentFactoryClass());

                // A null evidence dictionary is allowed and simply adds nothing; each entry is
                // passed to the factory unchanged.
                if (filterEvidence != null)
                {
                    foreach (var item in filterEvidence)
                    {
                        componentFactory.AddFilterEvidence(item.Key, item.Value);
                    }
                }

                //For Loopback-merge and user validation where there are no computer objects in DS
                //we should not create a planning session on the DC, which requires computer evidence.
                string baseNameSpace = null;
                // A planning session is only attempted when a domain controller is named and
                // reachable. On any COMException, including the one CreatePlanningRsop throws for
                // a non-zero provider return, baseNameSpace stays null and CalculateRsopString
                // falls back to local evidence.
                try
                {
                    if (context.DomainControllerName != null && context.CanAccessDomain)
                    {
                        using (var managementClass = GetPlanningManagementClass(context.DomainControllerName))
                        {
                            baseNameSpace = CreatePlanningRsop(managementClass, context);
                        }
                    }
                }
                catch(COMException) //Only process non-fatal "DS not accessible" COMException, otherwise let the exception through.
                {
                }

                // The computer section runs before the user section, so evidence the first call
                // adds to the shared factory also affects the second.
                try
                {
                    modelingComputerResult = CalculateRsopString(computerPrivateGpos,
                                                                 context, format, RsopSection.Computer, baseNameSpace,
                                                                 componentFactory);

                    modelingUserResult = CalculateRsopString(userPrivateGpos, context, format, RsopSection.User, baseNameSpace,
                                                             componentFactory);
                }
                finally
                {
                    // The session is deleted whether or not report generation threw. A fresh
                    // management class is opened because the one used to create the session was
                    // disposed at the end of its using block.
                    if (baseNameSpace != null)
                    {
                        using (var managementClass = GetPlanningManagementClass(context.DomainControllerName))
                        {
                            DeleteRsopSession(managementClass, baseNameSpace);
                        }
                    }
                }

            }
        }


        /// <summary>
        /// Creates a logging session for the user's SID on computerName, loads only the session's
        /// Computer child namespace into an RSoP document, and returns the rendered report text.
        /// Translate throws if the identity cannot be mapped to a SID.
        /// </summary>
        public static string GetLoggingModeRsop(
            RsopFormat format,
            string computerName,
            IdentityReference userIdentity
        )
        {
            using (var disposer = new ComDisposer())
            {
                using (var managementClass = GetLoggingManagementClass(computerName))
                {
                    // Provider arguments: slot 0 holds the flags and slot 1 the user SID; the
                    // provider writes the session namespace into slot 2.
                    var args = new object[5];
                    args[0] = 0; // dwFlags
                    args[1] = userIdentity.Translate(typeof (SecurityIdentifier)).Value; // BSTR bstrUserSid
                    managementClass.InvokeMethod("RsopCreateSession", args);


                    // ChangeServer swaps in computerName as the server part of the returned path,
                    // and Append then adds the Computer child, so the document is loaded from the
                    // target machine's computer data.
                    var nameSpace = (string) args[2]; // BSTR bstrNamespace
                    try
                    {
                        nameSpace = RsopNamespace.ChangeServer(nameSpace, computerName);
                        nameSpace = RsopNamespace.Append(nameSpace, "Computer");

                        var gpFactoryClass = disposer.Add(new GPFClass());
                        var constants = gpFactoryClass.Constants;
                        var rsop = disposer.Add(gpFactoryClass.CreateRsopDocument());
                        var rsopInteropHelper = disposer.Add(new ObrotroRsopInteropLib.RsopInteropHelperClass());
                        rsopInteropHelper.LoadWmiStreamIntoDocument(nameSpace,
                            (ObrotroRsopInteropLib.IGPFResultantSetOfPolicy) (object) rsop);

                        var gpFactoryReportingEngine = disposer.Add(gpFactoryClass.CreateReportingEngine());
                        // An Html format selects the HTML report type; every other format selects
                        // the GPMC XML report type.
                        var reportDocument =
                            disposer.Add(gpFactoryReportingEngine.GenerateRsopReport(
                                (uint) (int) (format == RsopFormat.Html ? constants.ReportTypeHtml : constants.ReportTypeGpmcXml), rsop));
                        return reportDocument.Report;
                    }
                    finally
                    {
                        // Deletes the session using the namespace exactly as the provider returned
                        // it, not the rewritten path.
                        DeleteRsopSession(managementClass, (string) args[2]);
                    }
                }
            }
        }

        /// <summary>
        /// Gathers domain policy file paths when a planning session exists, or otherwise adds local
        /// user evidence to the factory. It returns null when there are no non-empty private
        /// streams and no domain files. Otherwise it loads every document into a policy engine,
        /// merges them and renders the section's report.
        /// </summary>
        private static string CalculateRsopString(IEnumerable<RsopStreamEntry> privateGpos, RsopContext context,
                                                     RsopFormat format, RsopSection section, string baseNameSpace,
                                                     ObrotroRsopInteropLib.ObrotroRSoPComponentFactoryClass componentFactory)
        {
            using (var disposer = new ComDisposer())
            {
                // Starts as an empty list so the emptiness test below works when no domain session
                // is used.
                IEnumerable<Pair<string, string>> gpoFileNames = new List<Pair<string, string>>();

                if (!string.IsNullOrEmpty(baseNameSpace) && context.DomainControllerName != null && context.CanAccessDomain)
                {
                    gpoFileNames =
                        GetDomainGpoFilenames(section, context, baseNameSpace, componentFactory);
                }
                else
                {
                    //Add this user identity to the user filter evidence.
                    try
                    {
                        // Evidence comes from the local machine account store. Any failure in this
                        // block, including a user not found there, is swallowed, so RSOPUSER may
                        // be added without the matching RSOPSECURITYGROUPS.
                        componentFactory.AddFilterEvidence(RSOPUSER, context.UserIdentity.Translate(typeof(SecurityIdentifier)).Value);
                        using (PrincipalContext principalContext = new PrincipalContext(ContextType.Machine))
                        {
                            UserPrincipal userPrincipal = UserPrincipal.FindByIdentity(principalContext, context.UserIdentity.Value);
                            componentFactory.AddFilterEvidence(RSOPSECURITYGROUPS, userPrincipal.GetAuthorizationGroups().Select(g => g.Sid).ToArray());
                        }
                    }
                    catch (Exception)
                    {
                        //We don't want to crash just because the user's security identifier didn't translate properly, 
                        //so move on.  This may result in planning mode, the online model & results won't match.
                    }
                }

                //If I've got no GPOs from the server & there are not
                //GPOs in the cache, then short circuit the function and
                //return null.
                if (!privateGpos.Where(e => e.Stream.Length != 0).Any() && !gpoFileNames.Any())
                {
                    // The null return tells the caller that this section has nothing to report.
                    return null;
                }

                var gpfFactoryClass = disposer.Add(new GPFClass());
                // Attaching the component factory lets the policy engine see all filter evidence
                // gathered so far.
                gpfFactoryClass.ComponentFactory = (IGPFComponentFactory) (object) componentFactory;
                var constants = gpfFactoryClass.Constants;

                IGPFPolicyEngine policyEngine = disposer.Add(gpfFactoryClass.CreatePolicyEngine());
                var documents = disposer.Add(policyEngine.Documents);

                // Private GPO documents are appended before any domain documents, so they come
                // first in the engine's document collection.
                LoadPrivateGpos(gpfFactoryClass, privateGpos, section, constants, documents);

                //Now iterate through the .GPF filenames.  Open each file and wrap in a ComStream.
                foreach (var item in gpoFileNames)
                {
                    // Each file is opened only for the duration of its Load and Append, and its
                    // handle closes when the using block ends.
                    using (var fileStream = File.OpenRead(item.First))
                    {
                        var gpoAsCOMStream = new ComStream(fileStream);
                        var newDocument =
                            disposer.Add(gpfFactoryClass.CreateDocument((section == RsopSection.Computer
                                                                             ? GPFDocumentTarget.GroupMachine
                                                                             : GPFDocumentTarget.GroupUser)));

                        // Load flags combine the section target, the binary format and the SID
                        // lookup bits; item.Second supplies the GPO display name as the document
                        // name.
                        disposer.Add(newDocument.Load(gpoAsCOMStream,
                                                      item.Second,
                                                      ((int) ((section == RsopSection.Computer)
                                                                  ? constants.DocumentTargetComputer
                                                                  : constants.DocumentTargetUser)) |
                                                      constants.DocumentFormatBinary |
                                                      DocumentGetSidFlags));
                        documents.Append(newDocument);
                    }
                }

                // Merging must follow all Append calls, because only documents already in the
                // collection take part in the merged result.
                disposer.Add(policyEngine.MergePolicy((uint) TRSOPFlags.RSOP_NoFlags));

                var resultantSetOfPolicy = disposer.Add(policyEngine.ResultantSetOfPolicy);
                // The phase passed to the report translator mirrors the section, so each call
                // renders only its own half of the policy.
                var resultantSetOfPolicyPhase = section == RsopSection.Computer ? Phase.Computer : Phase.User;
                string rsopReport = format == RsopFormat.Html
                                        ? CGPReportTranslator.CreateRsopHtmlReport(resultantSetOfPolicy,
                                                                                   resultantSetOfPolicyPhase)
                                        : CGPReportTranslator.CreateRsopXmlReport(resultantSetOfPolicy,
                                                                                  resultantSetOfPolicyPhase);

                return rsopReport;
            }
        }

        /// <summary>
        /// Queries enabled RSOP_GPLink instances in the section's child namespace of the planning
        /// session. It skips links that fail the block, enabled, access or file checks, and
        /// collects a (policy file path, GPO name) pair for each link that passes, keyed by link
        /// order. It also copies each session's SecurityGroups into the factory as filter evidence,
        /// then returns the pairs sorted by link order.
        /// </summary>
        private static IEnumerable<Pair<string, string>> GetDomainGpoFilenames(RsopSection section, RsopContext context,
                                                                               string baseNameSpace,
                                                                               ObrotroRsopInteropLib.ObrotroRSoPComponentFactoryClass componentFactory)
        {
            using (new Obrotro.GroupPolicy.Utilities.ComDisposer())
            {
                //Create a list of link order to GPO path pairs, sorted by link order afterwards.
                var gpoDictionary = new List<KeyValuePair<uint, Pair<string, string>>>();

                // Child namespace of the planning session that holds either the computer or the
                // user results.
                string targetNameSpacePlanningMode = (section == RsopSection.Computer) ? "computer" : "user";
                string planningRsopNamespace = RsopNamespace.ChangeServer(baseNameSpace, context.DomainControllerName); //\\machinename\root\RSOP\RSOP
                planningRsopNamespace = RsopNamespace.Append(planningRsopNamespace, targetNameSpacePlanningMode); //\\machinename\root\RSOP\RSOP\computer

                var connection = new ConnectionOptions();

                //Have to reduce security level to impersonate
                connection.Impersonation = ImpersonationLevel.Impersonate;
                // Packet-level authentication combined with impersonation is used for every RSoP
                // WMI connection in this class.
                connection.Authentication = AuthenticationLevel.Packet;

                var rsopScope = new ManagementScope(planningRsopNamespace, connection);
                // The WQL filter only returns enabled links, and each returned link is checked
                // again on its enabled property below.
                var rsopQuery = new ObjectQuery("SELECT * from RSOP_GPLink WHERE enabled = true");
                var ops = new ObjectGetOptions();


                //Obtain the collection of RSOP_GPLink objects
                using (var rsopResultsSearcher = new ManagementObjectSearcher(rsopScope, rsopQuery))
                {
                    //Test each GPO stored in the directory for validity.

                    foreach (var item in rsopResultsSearcher.Get())
                    {
                        //Check to see if som is blocked, and the gpo is not enforced.
                        if ((bool)item.Properties["noOverride"].Value == false)
                        {
                            // When the link is not enforced, the SOM it belongs to is fetched by
                            // its object path; if that SOM is blocked, the link is skipped.
                            // Enforced links bypass this block check.
                            var containerPath = (string)item.Properties["SOM"].Value;

                            using (var container = new ManagementObject(planningRsopNamespace, containerPath, ops))
                            {
                                bool isSomBlocked = (bool)container.Properties["blocked"].Value;
                                if (isSomBlocked) continue;
                            }
                        }

                        if ((bool)item.Properties["enabled"].Value == false) continue;

                        // The GPO property holds an object path to the RSOP_GPO instance, which is
                        // fetched from the same namespace.
                        var gpoName = (string)item.Properties["GPO"].Value;

                        try
                        {
                            // A ManagementException while reading this GPO is traced and only that
                            // link is skipped. A continue inside the using block still disposes
                            // the GPO object.
                            using (var gpo = new ManagementObject(planningRsopNamespace, gpoName, ops))
                            {
                                //Make sure that the GPO we're about to process is enabled.
                                if ((bool)gpo.Properties["enabled"].Value == false) continue;

                                //If the user doesn't have access to proceed w/ the GPO just skip it. 
                                bool isAccessDenied = (bool)gpo.Properties["accessDenied"].Value;
                                if (isAccessDenied) continue;

                                var path = (string)gpo.Properties["fileSystemPath"].Value;

                                // The policy file is expected at a fixed relative path under the
                                // GPO's file system path in SYSVOL.
                                path = Path.Combine(path, @"Obrotro\GroupPolicy\Policies.gpf");

                                //RSOP_GPO references GPOs from SYSVOL even if they hold no policy file,
                                //so skip any GPO whose policy file doesn't exist.
                                if (!File.Exists(path)) continue;
                                // The key is the link's linkOrder, and the value pairs the policy
                                // file path (First) with the GPO display name (Second) that is
                                // later used as the document name.
                                gpoDictionary.Add(new KeyValuePair<uint, Pair<string, string>>((uint)item.Properties["linkOrder"].Value, new Pair<string, string>(path, gpo.Properties["name"].Value as string)));
                            }
                        }
                        catch (ManagementException me)
                        {
                            //Ignore any ManagementExceptions.  This can occur if Windows hands us bad results.
                            Trace.WriteLine("GetDomainGpoFilenames Exception:" + me.Message);
                        }
                    }
                }

                //Obtain the collection of RSOP_Session objects
                rsopQuery = new ObjectQuery("SELECT * from RSOP_Session");

                // Every session returned adds its SecurityGroups as evidence under the same key;
                // sessions with a null value are skipped.
                using (var rsopResultsSearcher = new ManagementObjectSearcher(rsopScope, rsopQuery))
                {
                    foreach (var item in rsopResultsSearcher.Get())
                    {
                        // Loop through session and extract RSoP_SecurityGroups evidence:
                        var securityGroups = item.GetPropertyValue("SecurityGroups");
                        if (securityGroups != null)
                        {
                            componentFactory.AddFilterEvidence(RSOPSECURITYGROUPS,securityGroups);
                        }
                    }

                    // Link order is the entry key, so sorting ascending returns the policy
                    // file paths in link order. Links with the same order keep their query
                    // order.
                    var orderedGpoDictionary = (from entry in gpoDictionary
                                                orderby entry.Key ascending
                                                select entry.Value);

                    // The query is lazy, so sorting happens when the caller enumerates it; it
                    // reads only the local list, which stays valid after the searcher is disposed.
                    return orderedGpoDictionary;
                }
            }
        }

        /// <summary>
        /// Handle the loading of *any* private GPOs.
        /// </summary>
        /// <param name="gpf"> </param>
        /// <param name="privateGpos"> </param>
        /// <param name="section"> </param>
        /// <param name="gpfFlags"></param>
        /// <param name="documents"> The list of .GPF documents to append to. </param>
        private static void LoadPrivateGpos(IGPF gpf, IEnumerable<RsopStreamEntry> privateGpos,
                                            RsopSection section, IGPFConstants gpfFlags, IGPFDocumentCollection documents)
        {
            // A null sequence appends nothing; this method itself never throws on null input.
            if (privateGpos == null)
                return;

            // If the section is neither Computer nor User, the default name and the default
            // GPFDocumentTarget value are used.
            string privateGpoName = DefaultGpoName;
            var gpfDocumentTarget = new GPFDocumentTarget();
            if (section == RsopSection.Computer)
            {
                privateGpoName = MachineGpoName;
                gpfDocumentTarget = gpfFlags.DocumentTargetComputer;
            }
            else if (section == RsopSection.User)
            {
                privateGpoName = UserGpoName;
                gpfDocumentTarget = gpfFlags.DocumentTargetUser;
            }

            using (var disposer = new ComDisposer())
            {
                //If the Stream.Length is evaluated to a number greater than 0, it is valid.
                var gpos = privateGpos.Where(s => s.Stream.Length > 0);
                // Only streams with a positive Length are loaded, which matches the non-zero test
                // CalculateRsopString uses for its early return.
                foreach (var gpo in gpos)
                {
                    var newDocument = disposer.Add(gpf.CreateDocument(gpfDocumentTarget));

                    // Each entry's own DocumentType supplies the format bit, so binary and XML
                    // private GPOs can be mixed in one call.
                    disposer.Add(newDocument.Load(new ComStream(gpo.Stream), privateGpoName,
                                 ((int) gpfDocumentTarget) | ((int) gpo.DocumentType) | DocumentGetSidFlags));

                    documents.Append(newDocument);
                }
            }
        }

        #endregion

        #region Generic Utility Methods

        /// <summary>
        /// Builds the flag bitmask from the context booleans, fills the ten input slots, invokes
        /// RsopCreateSession and returns the planning namespace from slot 10. For example, with
        /// only NoGpoFilter and LoopbackMerge true, flags are NoGpoFilter | LoopbackMerge and every
        /// other term contributes 0. A non-zero return in slot 11 becomes a COMException that
        /// carries that code.
        /// </summary>
        private static string CreatePlanningRsop(ManagementClass managementClass, RsopContext context)
        {
            var flags = (RsopCreateSessionFlags)(uint)((context.NoGpoFilter ? RsopCreateSessionFlags.NoGpoFilter : 0) |
                                                       (context.NoCseInvoke ? RsopCreateSessionFlags.NoCseInvoke : 0) |
                                                       (context.AssumeSlowLink
                                                            ? RsopCreateSessionFlags.AssumeSlowLink
                                                            : 0) |
                                                       (context.LoopbackMerge
                                                            ? RsopCreateSessionFlags.LoopbackMerge
                                                            : 0) |
                                                       (context.LoopbackReplace
                                                            ? RsopCreateSessionFlags.LoopbackReplace
                                                            : 0) |
                                                       (context.AssumeUserWqlFilterTrue
                                                            ? RsopCreateSessionFlags.AssumeUserWqlFilterTrue
                                                            : 0) |
                                                       (context.AssumeComputerWqlFilterTrue
                                                            ? RsopCreateSessionFlags.AssumeComputerWqlFilterTrue
                                                            : 0));

            //Input parameters must be specified in the provider's order; the last slots receive the outputs.
            var inputArgs = new object[13];
            inputArgs[0] = flags; // UINT32 Flags
            // A null computer identity is passed as null. Otherwise it is translated to an
            // NTAccount, which yields a domain-qualified account name string.
            inputArgs[1] = context.ComputerIdentity == null
                               ? null
                               : context.ComputerIdentity.Translate(typeof (NTAccount)).Value; // BSTR ComputerName
            // Empty SOM strings are passed as null rather than as empty strings.
            inputArgs[2] = string.IsNullOrEmpty(context.ComputerSom) ? null : context.ComputerSom; // BSTR ComputerSOM
            inputArgs[3] = context.ComputerSecurityGroups; // BSTR ComputerSecurityGroups []
            inputArgs[4] = context.ComputerGpoFilters; // BSTR ComputerWmiFilters []
            inputArgs[5] = context.UserIdentity == null
                               ? null
                               : context.UserIdentity.Translate(typeof (NTAccount)).Value; // BSTR UserName
            inputArgs[6] = string.IsNullOrEmpty(context.UserSom) ? null : context.UserSom; // BSTR UserSOM
            inputArgs[7] = context.UserSecurityGroups; // BSTR UserSecurityGroups []
            inputArgs[8] = context.UserGpoFilters; // BSTR UserWmiFilters []
            inputArgs[9] = context.Site; // BSTR Site

            managementClass.InvokeMethod("RsopCreateSession", inputArgs);
            // Slot 11 holds the provider's return code; casting it to int for the COMException
            // gives codes with the high bit set a negative HRESULT.
            var ret = (uint) inputArgs[11];
            if (ret != NativeMethods.S_OK)
                throw new COMException(@"Call to WMI RSoP provider method RSoPCreateSession failed", (int) ret);

            return (string) inputArgs[10];
        }

        private static void DeleteRsopSession(ManagementClass managementClass, string nameSpace)
        {
            // The second slot is left null for the provider's return value, which is not read.
            managementClass.InvokeMethod("RsopDeleteSession", new object[] { nameSpace, null });
        }

        /// <summary>
        /// </summary>
        /// <param name="computerName"> </param>
        /// <returns> The users with logged policy data on the computer. </returns>
        public static IdentityReferenceCollection GetAvailableLoggingUsers(string computerName)
        {
            // The provider fills args[0] with SID strings. A null result yields an empty
            // collection, and each string is parsed by the SecurityIdentifier constructor, which
            // throws on a malformed SID.
            using (var managementClass = GetLoggingManagementClass(computerName))
            {
                var args = new object[2];
                managementClass.InvokeMethod("RsopEnumerateUsers", args);

                var stackTrace = args[0] as string[];

                if (stackTrace == null)
                {
                    return new IdentityReferenceCollection();
                }
                else
                {
                    var rsopUsers = new IdentityReferenceCollection(stackTrace.Length);

                    foreach (var user in stackTrace)
                    {
                        rsopUsers.Add(new SecurityIdentifier(user));
                    }

                    return rsopUsers;
                }
            }
        }

        /// <summary>
        /// Logging-mode provider class on computerName, used both to enumerate users and to create
        /// logging sessions.
        /// </summary>
        private static ManagementClass GetLoggingManagementClass(string computerName)
        {
            return GetManagementClass(computerName, @"RsopLoggingModeProvider");
        }

        /// <summary>
        /// Planning-mode provider class, used to create and delete planning sessions on the domain
        /// controller.
        /// </summary>
        public static ManagementClass GetPlanningManagementClass(string computerName)
        {
            return GetManagementClass(computerName, @"RsopPlanningModeProvider");
        }

        /// <summary>
        /// Builds a scope of the form \\server\root\RSOP. For example, "PC1" gives "\\PC1", and
        /// because the suffix "\root\RSOP" already starts with a backslash, Append adds no
        /// separator and the result is "\\PC1\root\RSOP".
        /// </summary>
        private static ManagementClass GetManagementClass(string computerName, string providerName)
        {
            var connection = new ConnectionOptions();

            //Have to reduce security level to impersonate
            connection.Impersonation = ImpersonationLevel.Impersonate;
            connection.Authentication = AuthenticationLevel.Packet;

            var nameSpace = @"\\" + computerName;
            var rootNameSpace = @"\root\RSOP";
            var rsopScope = new ManagementScope(RsopNamespace.Append(nameSpace, rootNameSpace), connection);
            var managementPath = new ManagementPath(providerName);
            return new ManagementClass(rsopScope, managementPath, new ObjectGetOptions());
        }

        #endregion
    }

    #region RsopNamespace Class

    /// <summary>
    /// String helpers for WMI namespace paths of the form \\server\path; neither helper normalises
    /// doubled backslashes.
    /// </summary>
    public static class RsopNamespace
    {
        /// <summary>
        /// Requires a leading \\ and throws ArgumentException otherwise. The server part ends at
        /// the next backslash after index 2, or at the end of the string. For example,
        /// "\\.\root\RSOP\NS" with "DC1" finds the backslash at index 3, keeps "\root\RSOP\NS" and
        /// returns "\\DC1\root\RSOP\NS". A bare "\\SRV" with "DC1" keeps an empty rest and returns
        /// "\\DC1\".
        /// </summary>
        public static string ChangeServer(string nameSpace, string newServerName)
        {
            if (!nameSpace.StartsWith(@"\\", StringComparison.Ordinal))
            {
                throw new ArgumentException(@"nameSpace must start with \\", nameSpace);
            }

            int serverNameEnd;
            if ((serverNameEnd = nameSpace.IndexOf('\\', 2)) == -1)
            {
                serverNameEnd = nameSpace.Length;
            }
            string rest = nameSpace.Substring(serverNameEnd);
            return @"\\" + newServerName +
                   (rest.StartsWith(@"\", StringComparison.Ordinal) ||
                    newServerName.EndsWith(@"\", StringComparison.Ordinal)
                        ? string.Empty
                        : @"\") +
                   rest;
        }

        /// <summary>
        /// Inserts one backslash only when neither side provides one. For example, "\\PC1\root"
        /// plus "Computer" gives "\\PC1\root\Computer", while "\\PC1\" plus "\x" keeps both
        /// backslashes and gives "\\PC1\\x".
        /// </summary>
        public static string Append(string nameSpace, string suffix)
        {
            return nameSpace + (suffix.StartsWith(@"\", StringComparison.Ordinal) ||
                                nameSpace.EndsWith(@"\", StringComparison.Ordinal)
                                    ? string.Empty
                                    : @"\") +
                   suffix;
        }
    }

    #endregion

    #region GPF Interop Helpers

    /// <summary>
    /// A private GPO supplied by the caller: RsopEngine reads the stream's Length, skips entries
    /// whose Length is zero and wraps the stream in a ComStream for loading.
    /// </summary>
    public class RsopStreamEntry
    {
        /// <summary>
        /// The stream must support Length, because both CalculateRsopString and LoadPrivateGpos
        /// read it before loading.
        /// </summary>
        public Stream Stream { get; set; }

        //Document type handles storage of binary & xml format policies.
        public GPFDocumentOptions DocumentType { get; set; }
    }

    #endregion
}
