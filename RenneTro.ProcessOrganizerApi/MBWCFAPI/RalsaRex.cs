/*
 * Gives callers one typed method per server operation for reference data, attachments, charges,
 * billing and searches. Each method sends the operation named after itself, via nameof, with its
 * arguments in order through the inherited Call or CallOut, and returns the deserialized reply.
 * Four list methods (courts, law firms, lookups, process servers) do not call the server directly.
 * They pass the caller's MbCache, the operation name and a lambda wrapping the call to
 * MbCache.GetOrAdd. The four save methods and ListChargeTypesByWorkOrder hand results back through
 * ref or out parameters taken from the reply's out slot 0. IsServerConnected is the only static
 * member, so it needs no instance.
 */
using System;
using System.Collections.Generic;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;

namespace RenneTro.ProcessOrganizerApi.MBWCFAPI
{
    /// <summary>
    /// Look-ups, lists, searches and saves shared by most screens.
    /// </summary>
    public class RalsaRex : MbBasePoConnection
    {
        public RalsaRex()
        {
        }

        /// <summary>
        /// Passes the sign-in name, password, security client id and server address to the base
        /// connection. The parameterless constructor above leaves them to the base class.
        /// </summary>
        public RalsaRex(string userName, string userPassword, int securityClientId, string serverUri)
            : base(userName, userPassword, securityClientId, serverUri)
        {
        }

        /// <summary>
        /// True only when the server at <paramref name="serverUri"/> answers the "IsServerConnected"
        /// operation (sent without sign-in, no arguments) within a few seconds; false on any failure.
        /// </summary>
        public static bool IsServerConnected(string serverUri)
        {
            // Building the client sits inside the try together with the send. Any exception from
            // either step, whatever its cause, ends as false rather than reaching the caller.
            try
            {
                // The null user name and password and the -1 security client id are how this call
                // goes out without sign-in. Timeout is set to 5000 before anything is sent.
                var client = new PoServiceClient(serverUri, null, null, -1) { Timeout = 5000 };
                // The reply is thrown away. Reaching the return without an exception is what
                // counts as connected, whatever the server answered.
                client.Send(nameof(IsServerConnected), new object[0]);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public MBApplicationNotification[] CheckForSystemNotification(Guid applicationId)
        {
            // The server's array is returned as is, so callers of this method can receive null.
            // SystemNotifier.CheckForNotifications wraps this call and turns null into an empty
            // array.
            return Call<MBApplicationNotification[]>(nameof(CheckForSystemNotification), applicationId);
        }

        public bool CopyAttachmentToWorkOrder(int attachmentId, int workOrderId)
        {
            return Call<bool>(nameof(CopyAttachmentToWorkOrder), attachmentId, workOrderId);
        }

        public ProcessOrganizerErrorCode DeleteAttachmentId(int attachmentId)
        {
            return Call<ProcessOrganizerErrorCode>(nameof(DeleteAttachmentId), attachmentId);
        }

        /// <summary>The places matching an address, as the server's geocoder answers them (JSON).</summary>
        public object GeocodeAddress(string query)
        {
            // Typed as object, so the shape of the deserialized JSON is left to the caller.
            // Nothing here parses or checks it.
            return Call<object>(nameof(GeocodeAddress), query);
        }

        public UserProfileItem FindProcessServer(string city, string zipCode, int? stateId)
        {
            // The three criteria go as three separate arguments, with stateId sent as null when
            // absent. The server's answer comes back as a single profile.
            return Call<UserProfileItem>(nameof(FindProcessServer), city, zipCode, stateId);
        }

        public ApplicationReportItem GetApplicationReport(string reportCode)
        {
            return Call<ApplicationReportItem>(nameof(GetApplicationReport), reportCode);
        }

        public Attachment GetAttachment(int attachmentId)
        {
            return Call<Attachment>(nameof(GetAttachment), attachmentId);
        }

        /// <summary>A new load id that groups the attachments saved together.</summary>
        public int GetAttachmentLoadId()
        {
            // Only the operation name is sent. ListAttachmentsForLoad takes the returned id to
            // list the attachments saved under it.
            return Call<int>(nameof(GetAttachmentLoadId));
        }

        public ChargeType GetChargeType(int chargeTypeId)
        {
            return Call<ChargeType>(nameof(GetChargeType), chargeTypeId);
        }

        public Court GetCourt(int courtId)
        {
            return Call<Court>(nameof(GetCourt), courtId);
        }

        public DocumentType GetDocumentType(int documentTypeId)
        {
            return Call<DocumentType>(nameof(GetDocumentType), documentTypeId);
        }

        public LawFirm GetLawFirm(int? clientId, bool includeEmailAddresses = true)
        {
            // includeEmailAddresses is always sent, and it is true when omitted. A null clientId
            // is sent as null rather than left out, so the argument positions stay fixed.
            return Call<LawFirm>(nameof(GetLawFirm), clientId, includeEmailAddresses);
        }

        public LawFirmContact GetLawFirmContact(int contactId)
        {
            return Call<LawFirmContact>(nameof(GetLawFirmContact), contactId);
        }

        public LawFirmSOA GetLawFirmSoa(int clientSoaId)
        {
            return Call<LawFirmSOA>(nameof(GetLawFirmSoa), clientSoaId);
        }

        /// <summary>The standing order's PDF with the work order's barcode stamped on it.</summary>
        public LawFirmSOA GetLawFirmSoaWithBarcode(int clientSoaId, int workOrderNumber)
        {
            // No PDF work happens here. Both ids are sent, and the stamped document arrives inside
            // the returned LawFirmSOA.
            return Call<LawFirmSOA>(nameof(GetLawFirmSoaWithBarcode), clientSoaId, workOrderNumber);
        }

        public Lookup GetLookup(int lookupId)
        {
            return Call<Lookup>(nameof(GetLookup), lookupId);
        }

        public PaymentTypeItem GetPaymentType(int paymentTypeId)
        {
            return Call<PaymentTypeItem>(nameof(GetPaymentType), paymentTypeId);
        }

        public ProcessType GetProcessType(int processTypeId)
        {
            return Call<ProcessType>(nameof(GetProcessType), processTypeId);
        }

        public State GetState(int stateId)
        {
            return Call<State>(nameof(GetState), stateId);
        }

        public UserProfile GetUserProfile(int userProfileId)
        {
            return Call<UserProfile>(nameof(GetUserProfile), userProfileId);
        }

        public UserProfile GetUserProfileByName(string userName)
        {
            return Call<UserProfile>(nameof(GetUserProfileByName), userName);
        }

        public WOAttribute GetWorkOrderAttribute(int attributeId)
        {
            return Call<WOAttribute>(nameof(GetWorkOrderAttribute), attributeId);
        }

        public WorkOrderDateItem GetWorkOrderBilling(int workOrderId)
        {
            return Call<WorkOrderDateItem>(nameof(GetWorkOrderBilling), workOrderId);
        }

        public WOServeAttribute GetWorkOrderServeAttribute(int serveAttributeId)
        {
            return Call<WOServeAttribute>(nameof(GetWorkOrderServeAttribute), serveAttributeId);
        }

        /// <summary>Whether work orders refer to the record (linkType e.g. "SERVEATTRIBUTE").</summary>
        public bool HasHistoryLinks(string linkType, int id)
        {
            // linkType is sent as given, so its text must be one the server recognizes, in the
            // style of the example in the summary.
            return Call<bool>(nameof(HasHistoryLinks), linkType, id);
        }

        public List<ApplicationReportItem> ListApplicationReports(string reportGroup)
        {
            return Call<List<ApplicationReportItem>>(nameof(ListApplicationReports), reportGroup);
        }

        /// <summary>The attachments saved under a load id; with null, the attachments with no work order.</summary>
        public List<AttachmentItem> ListAttachmentsForLoad(int? loadId)
        {
            return Call<List<AttachmentItem>>(nameof(ListAttachmentsForLoad), loadId);
        }

        public List<AttachmentItem> ListAttachmentsForWorkOrder(int workOrderId)
        {
            return Call<List<AttachmentItem>>(nameof(ListAttachmentsForWorkOrder), workOrderId);
        }

        public List<ChargeGroupItem> ListChargeGroups()
        {
            return Call<List<ChargeGroupItem>>(nameof(ListChargeGroups));
        }

        public List<ChargeTypeItem> ListChargeTypes()
        {
            return Call<List<ChargeTypeItem>>(nameof(ListChargeTypes));
        }

        public List<ChargeTypeCharge> ListChargeTypesByApplication()
        {
            return Call<List<ChargeTypeCharge>>(nameof(ListChargeTypesByApplication));
        }

        public List<ChargeTypeCharge> ListChargeTypesByClient(int? clientId)
        {
            return Call<List<ChargeTypeCharge>>(nameof(ListChargeTypesByClient), clientId);
        }

        public List<ChargeTypeCharge> ListChargeTypesByProcessServer(int? processServerId)
        {
            return Call<List<ChargeTypeCharge>>(nameof(ListChargeTypesByProcessServer), processServerId);
        }

        public List<WorkOrderChargeItem> ListChargeTypesByWorkOrder(int workOrderId, out WorkOrderPaymentStatus paymentStatus)
        {
            // null holds the place of the out parameter in the argument list. paymentStatus is
            // then taken from out slot 0 of the reply, with default(WorkOrderPaymentStatus) passed
            // to Out as its second argument.
            var reply = CallOut<List<WorkOrderChargeItem>>(nameof(ListChargeTypesByWorkOrder), workOrderId, null);
            paymentStatus = reply.Out(0, default(WorkOrderPaymentStatus));
            return reply.Value;
        }

        public List<CourtItem> ListCourts(MbCache cache)
        {
            // The operation name is given to GetOrAdd together with a lambda that makes the server
            // call, so MbCache decides whether the call runs. ListLawFirms, ListLookups and
            // ListProcessServers use the same pattern with their own names.
            return MbCache.GetOrAdd(cache, nameof(ListCourts), () => Call<List<CourtItem>>(nameof(ListCourts)));
        }

        public List<CourtItem> ListCourtsByReport(int? processServerId, int? clientId, string reportName)
        {
            // Unlike ListCourts, this list is not cached. Each call goes to the server with both
            // nullable ids and the report name.
            return Call<List<CourtItem>>(nameof(ListCourtsByReport), processServerId, clientId, reportName);
        }

        public List<DocumentTypeItem> ListDocumentTypes()
        {
            return Call<List<DocumentTypeItem>>(nameof(ListDocumentTypes));
        }

        public List<EmailMessage> ListEmailMessages()
        {
            return Call<List<EmailMessage>>(nameof(ListEmailMessages));
        }

        public List<LawFirmContactItem> ListLawFirmContacts(int? clientId)
        {
            return Call<List<LawFirmContactItem>>(nameof(ListLawFirmContacts), clientId);
        }

        public List<LawFirmSOA> ListLawFirmSoa(int clientId)
        {
            return Call<List<LawFirmSOA>>(nameof(ListLawFirmSoa), clientId);
        }

        public List<LawFirmItem> ListLawFirms(MbCache cache)
        {
            return MbCache.GetOrAdd(cache, nameof(ListLawFirms), () => Call<List<LawFirmItem>>(nameof(ListLawFirms)));
        }

        public List<LookupTypeItem> ListLookupType()
        {
            return Call<List<LookupTypeItem>>(nameof(ListLookupType));
        }

        public List<LookupItem> ListLookups(MbCache cache)
        {
            return MbCache.GetOrAdd(cache, nameof(ListLookups), () => Call<List<LookupItem>>(nameof(ListLookups)));
        }

        public List<PaymentGroupItem> ListPaymentGroups()
        {
            return Call<List<PaymentGroupItem>>(nameof(ListPaymentGroups));
        }

        public List<PaymentTypeItem> ListPaymentTypes()
        {
            return Call<List<PaymentTypeItem>>(nameof(ListPaymentTypes));
        }

        public List<string> ListPlaintiffsForClient(int clientId)
        {
            return Call<List<string>>(nameof(ListPlaintiffsForClient), clientId);
        }

        public List<ProcessServerMapItem> ListProcessServerMapping(int processServerProfileId, int? stateId = null, string searchText = null)
        {
            // stateId and searchText default to null but are still sent, so the server always
            // receives three arguments.
            return Call<List<ProcessServerMapItem>>(nameof(ListProcessServerMapping), processServerProfileId, stateId, searchText);
        }

        public List<ProcessServerMapHeaderItem> ListProcessServerProfiles()
        {
            return Call<List<ProcessServerMapHeaderItem>>(nameof(ListProcessServerProfiles));
        }

        public List<UserProfileItem> ListProcessServers(MbCache cache)
        {
            return MbCache.GetOrAdd(cache, nameof(ListProcessServers), () => Call<List<UserProfileItem>>(nameof(ListProcessServers)));
        }

        public List<ProcessTypeItem> ListProcessTypes()
        {
            return Call<List<ProcessTypeItem>>(nameof(ListProcessTypes));
        }

        public List<StateItem> ListStates()
        {
            return Call<List<StateItem>>(nameof(ListStates));
        }

        /// <summary>The user profiles of the company, by user name.</summary>
        public List<UserProfileItem> ListUserProfileByUserName()
        {
            // No company id is passed. The call carries only the operation name.
            return Call<List<UserProfileItem>>(nameof(ListUserProfileByUserName));
        }

        public List<WOAttributeItem> ListWorkOrderAttributes()
        {
            return Call<List<WOAttributeItem>>(nameof(ListWorkOrderAttributes));
        }

        public List<WOServeAttributeItem> ListWorkOrderServeAttributes()
        {
            return Call<List<WOServeAttributeItem>>(nameof(ListWorkOrderServeAttributes));
        }

        public ProcessOrganizerErrorCode SaveAttachment(ref Attachment attachment)
        {
            // The attachment is the only argument and is replaced from out slot 0. Read the saved
            // attachment from the ref variable after the call.
            var reply = CallOut<ProcessOrganizerErrorCode>(nameof(SaveAttachment), attachment);
            attachment = reply.Out(0, attachment);
            return reply.Value;
        }

        public ProcessOrganizerErrorCode SaveAttachmentMetadata(ref Attachment attachment)
        {
            // Same ref round trip as SaveAttachment, sent under the SaveAttachmentMetadata
            // operation instead.
            var reply = CallOut<ProcessOrganizerErrorCode>(nameof(SaveAttachmentMetadata), attachment);
            attachment = reply.Out(0, attachment);
            return reply.Value;
        }

        public ProcessOrganizerErrorCode SaveAttachments(ref AttachmentBatch[] attachments)
        {
            // The cast keeps the array as one argument. Uncast, C# array covariance would let an
            // AttachmentBatch[] stand in for a params object[] list, so each batch would be sent
            // as its own argument.
            var reply = CallOut<ProcessOrganizerErrorCode>(nameof(SaveAttachments), (object)attachments);
            attachments = reply.Out(0, attachments);
            return reply.Value;
        }

        public ProcessOrganizerErrorCode SaveWorkOrderBilling(ref WorkOrderDateItem billing)
        {
            // The item has the same WorkOrderDateItem type that GetWorkOrderBilling returns. It is
            // replaced from out slot 0 after the save.
            var reply = CallOut<ProcessOrganizerErrorCode>(nameof(SaveWorkOrderBilling), billing);
            billing = reply.Out(0, billing);
            return reply.Value;
        }

        public CourtSearchResults SearchCourt(string searchText, int? stateId, bool includeInactive, int page)
        {
            // page selects one page of results. SearchCourtAll sends the same three criteria
            // without a page.
            return Call<CourtSearchResults>(nameof(SearchCourt), searchText, stateId, includeInactive, page);
        }

        public CourtSearchResults SearchCourtAll(string searchText, int? stateId, bool includeInactive)
        {
            return Call<CourtSearchResults>(nameof(SearchCourtAll), searchText, stateId, includeInactive);
        }

        public LawFirmSearchItem[] SearchLawFirmAll(string clientName, string contactLastName, string contactFirstName, bool includeInactive)
        {
            // Returns a plain array, not a paged result. All four criteria are sent in order, even
            // when empty or null.
            return Call<LawFirmSearchItem[]>(nameof(SearchLawFirmAll), clientName, contactLastName, contactFirstName, includeInactive);
        }

        public LawFirmContactSearchResults SearchLawFirmContact(string clientName, string lastName, string firstName, bool includeInactive, int page)
        {
            return Call<LawFirmContactSearchResults>(nameof(SearchLawFirmContact), clientName, lastName, firstName, includeInactive, page);
        }

        public ProcessTypeSearchResults SearchProcessType(string name, bool includeInactive, int page)
        {
            return Call<ProcessTypeSearchResults>(nameof(SearchProcessType), name, includeInactive, page);
        }

        public StateSearchResults SearchState(string searchText, bool includeInactive, int page)
        {
            return Call<StateSearchResults>(nameof(SearchState), searchText, includeInactive, page);
        }

        public UserProfileSearchResults SearchUserProfiles(string name, bool includeInactive, bool administrator, bool officeManager, bool officeUser, bool processServer, bool client, int page)
        {
            // The five role flags follow includeInactive in the order administrator, office
            // manager, office user, process server, client, and page comes last. Reordering these
            // parameters changes what the server receives.
            return Call<UserProfileSearchResults>(nameof(SearchUserProfiles), name, includeInactive, administrator, officeManager, officeUser, processServer, client, page);
        }

        public UserSearchResults SearchUsers(string searchText, bool includeInactive, bool administrator, bool officeManager, bool officeUser, bool processServer, bool client, int page)
        {
            // Sends the same flag sequence as SearchUserProfiles, under its own operation and with
            // UserSearchResults as the reply type.
            return Call<UserSearchResults>(nameof(SearchUsers), searchText, includeInactive, administrator, officeManager, officeUser, processServer, client, page);
        }

        public WorkOrderAttributeSearchResults SearchWorkOrderAttributes(string searchText, bool includeInactive, int page)
        {
            // Paged like the other searches here, with page as the last argument.
            return Call<WorkOrderAttributeSearchResults>(nameof(SearchWorkOrderAttributes), searchText, includeInactive, page);
        }
    }
}
