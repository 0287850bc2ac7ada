/*
 * Wraps the server's maintenance operations: each method sends its own name, taken with nameof,
 * and its arguments through Call or CallOut from MbBasePoConnection, and returns the server's
 * status. Save methods that take a ref run CallOut, overwrite the caller's variable with what
 * reply.Out gives for slot 0, and then return reply.Value. The other methods run Call and return
 * its answer directly. The class keeps no fields of its own, and the result type
 * (ProcessOrganizerErrorCode or SaveStatusMaintenance) differs from one operation to another.
 */
using System;
using System.Collections.Generic;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;

namespace RenneTro.ProcessOrganizerApi.MBWCFAPI
{
    /// <summary>
    /// Saves, flag changes and sort orders of the maintenance screens.
    /// </summary>
    public class MbMaintenance : MbBasePoConnection
    {
        /// <summary>
        /// Credentials and server address are not given here, so any set-up comes from the base
        /// class's own parameterless constructor.
        /// </summary>
        public MbMaintenance()
        {
        }

        /// <summary>
        /// The four values go unchanged to MbBasePoConnection, through which every call below is
        /// made.
        /// </summary>
        public MbMaintenance(string userName, string userPassword, int securityClientId, string serverUri)
            : base(userName, userPassword, securityClientId, serverUri)
        {
        }

        /// <summary>
        /// Both id lists go in one call, and the rejects themselves are listed by
        /// MbSearch.ListEmailRejects. An int array is not an object array, so each stays one
        /// argument without a cast.
        /// </summary>
        public ProcessOrganizerErrorCode ResetEmailRejects(int[] emailIdsToResend, int[] emailIdsToRemove)
        {
            // The operation name comes from nameof, so renaming this method also changes the name
            // passed to Call.
            return Call<ProcessOrganizerErrorCode>(nameof(ResetEmailRejects), emailIdsToResend, emailIdsToRemove);
        }

        /// <summary>
        /// After the call, chargeType is reassigned to the result of reply.Out for slot 0, with the
        /// object sent as the fallback argument. Read saved values from the variable afterwards,
        /// because other references to the object sent may not see the result.
        /// </summary>
        public ProcessOrganizerErrorCode SaveChargeType(ref ChargeType chargeType)
        {
            var reply = CallOut<ProcessOrganizerErrorCode>(nameof(SaveChargeType), chargeType);
            chargeType = reply.Out(0, chargeType);
            return reply.Value;
        }

        public ProcessOrganizerErrorCode SaveChargeTypeCharges(ref ChargeTypeCharge[] charges)
        {
            // The cast keeps the array as a single argument. Without it, C# would take a lone
            // reference-type array as the variable argument list itself and spread its elements.
            var reply = CallOut<ProcessOrganizerErrorCode>(nameof(SaveChargeTypeCharges), (object)charges);
            charges = reply.Out(0, charges);
            return reply.Value;
        }

        /// <summary>
        /// The Court, LawFirm, LawFirmContact, LawFirmSOA, ProcessServerMapHeaderItem and
        /// UserProfile saves return SaveStatusMaintenance rather than ProcessOrganizerErrorCode, so
        /// callers check a different result type for these.
        /// </summary>
        public SaveStatusMaintenance SaveCourt(ref Court court)
        {
            var reply = CallOut<SaveStatusMaintenance>(nameof(SaveCourt), court);
            court = reply.Out(0, court);
            return reply.Value;
        }

        /// <summary>
        /// This follows the same pattern as SaveChargeType: the ref is overwritten from out slot 0
        /// before the status is returned.
        /// </summary>
        public ProcessOrganizerErrorCode SaveDocumentType(ref DocumentType documentType)
        {
            var reply = CallOut<ProcessOrganizerErrorCode>(nameof(SaveDocumentType), documentType);
            documentType = reply.Out(0, documentType);
            return reply.Value;
        }

        /// <summary>
        /// The list is sent by value and nothing is copied back into emailMessages here, so only
        /// the status comes back.
        /// </summary>
        public SaveStatusMaintenance SaveEmailFormats(List<EmailMessage> emailMessages)
        {
            return Call<SaveStatusMaintenance>(nameof(SaveEmailFormats), emailMessages);
        }

        /// <summary>
        /// Contacts and standing orders (LawFirmContact, LawFirmSOA) are not saved with this call;
        /// each goes through its own method below.
        /// </summary>
        public SaveStatusMaintenance SaveLawFirm(ref LawFirm lawFirm)
        {
            var reply = CallOut<SaveStatusMaintenance>(nameof(SaveLawFirm), lawFirm);
            lawFirm = reply.Out(0, lawFirm);
            return reply.Value;
        }

        public SaveStatusMaintenance SaveLawFirmContact(ref LawFirmContact contact)
        {
            var reply = CallOut<SaveStatusMaintenance>(nameof(SaveLawFirmContact), contact);
            contact = reply.Out(0, contact);
            return reply.Value;
        }

        /// <summary>
        /// The method name ends in Soa while the type is LawFirmSOA, and the name sent is the
        /// method's, SaveLawFirmSoa.
        /// </summary>
        public SaveStatusMaintenance SaveLawFirmSoa(ref LawFirmSOA standingOrder)
        {
            var reply = CallOut<SaveStatusMaintenance>(nameof(SaveLawFirmSoa), standingOrder);
            standingOrder = reply.Out(0, standingOrder);
            return reply.Value;
        }

        /// <summary>
        /// This method saves the lookup record only. Its active flag and its place in the list
        /// change by id through UpdateLookupActiveFlag and UpdateLookupSortOrder.
        /// </summary>
        public ProcessOrganizerErrorCode SaveLookup(ref Lookup lookup)
        {
            var reply = CallOut<ProcessOrganizerErrorCode>(nameof(SaveLookup), lookup);
            lookup = reply.Out(0, lookup);
            return reply.Value;
        }

        /// <summary>
        /// This method saves the whole PaymentTypeItem. Its flag and order are changed by id alone
        /// through UpdatePaymentTypeActiveFlag and UpdatePaymentTypeSortOrder.
        /// </summary>
        public ProcessOrganizerErrorCode SavePaymentType(ref PaymentTypeItem paymentType)
        {
            var reply = CallOut<ProcessOrganizerErrorCode>(nameof(SavePaymentType), paymentType);
            paymentType = reply.Out(0, paymentType);
            return reply.Value;
        }

        /// <summary>
        /// New or changed mappings and the ids to delete travel together in one call. Neither array
        /// is passed by ref, so nothing is copied back into mappings here.
        /// </summary>
        public ProcessOrganizerErrorCode SaveProcessServerMap(ProcessServerMapItem[] mappings, int[] deletedMappingIds)
        {
            return Call<ProcessOrganizerErrorCode>(nameof(SaveProcessServerMap), mappings, deletedMappingIds);
        }

        /// <summary>
        /// Profile header saves return SaveStatusMaintenance and replace profile from slot 0.
        /// Marking a profile as default is a separate call, UpdateProcessServerHeaderDefault.
        /// </summary>
        public SaveStatusMaintenance SaveProcessServerProfile(ref ProcessServerMapHeaderItem profile)
        {
            var reply = CallOut<SaveStatusMaintenance>(nameof(SaveProcessServerProfile), profile);
            profile = reply.Out(0, profile);
            return reply.Value;
        }

        public ProcessOrganizerErrorCode SaveProcessType(ref ProcessType processType)
        {
            var reply = CallOut<ProcessOrganizerErrorCode>(nameof(SaveProcessType), processType);
            processType = reply.Out(0, processType);
            return reply.Value;
        }

        public ProcessOrganizerErrorCode SaveState(ref State state)
        {
            var reply = CallOut<ProcessOrganizerErrorCode>(nameof(SaveState), state);
            state = reply.Out(0, state);
            return reply.Value;
        }

        /// <summary>
        /// This saves a UserProfile record through the maintenance connection. MbUser has its own
        /// SaveUser and UpdateUserProfile for ProcessOrganizerUser objects.
        /// </summary>
        public SaveStatusMaintenance SaveUserProfile(ref UserProfile userProfile)
        {
            var reply = CallOut<SaveStatusMaintenance>(nameof(SaveUserProfile), userProfile);
            userProfile = reply.Out(0, userProfile);
            return reply.Value;
        }

        /// <summary>
        /// Attributes are saved here but switched on or off through
        /// UpdateWorkOrderAddtributesActiveFlag.
        /// </summary>
        public ProcessOrganizerErrorCode SaveWorkOrderAttribute(ref WOAttribute attribute)
        {
            var reply = CallOut<ProcessOrganizerErrorCode>(nameof(SaveWorkOrderAttribute), attribute);
            attribute = reply.Out(0, attribute);
            return reply.Value;
        }

        /// <summary>
        /// workOrderId goes first as a plain value, and only charges, the second argument sent, is
        /// read back, at slot 0 of Out.
        /// </summary>
        public ProcessOrganizerErrorCode SaveWorkOrderCharges(int workOrderId, ref WorkOrderCharge[] charges)
        {
            var reply = CallOut<ProcessOrganizerErrorCode>(nameof(SaveWorkOrderCharges), workOrderId, charges);
            charges = reply.Out(0, charges);
            return reply.Value;
        }

        public ProcessOrganizerErrorCode SaveWorkOrderServeAttribute(ref WOServeAttribute serveAttribute)
        {
            var reply = CallOut<ProcessOrganizerErrorCode>(nameof(SaveWorkOrderServeAttribute), serveAttribute);
            serveAttribute = reply.Out(0, serveAttribute);
            return reply.Value;
        }

        /// <summary>Sends a test e-mail through the given SMTP server.</summary>
        public SmtpTestResult SmtpTestEmail(string userName, string smtpHost, int smtpPort, string smtpUserName, string smtpPassword, bool enableSsl)
        {
            // smtpPort is an int here, while SmtpHelper keeps SmtpPort as text, so a port taken
            // from SmtpHelper must be parsed before this call. The SMTP password is passed on as
            // given.
            return Call<SmtpTestResult>(nameof(SmtpTestEmail), userName, smtpHost, smtpPort, smtpUserName, smtpPassword, enableSsl);
        }

        /// <summary>
        /// Active flags change by id alone, without sending the whole record, and no ChargeType is
        /// reloaded here.
        /// </summary>
        public ProcessOrganizerErrorCode UpdateChargeTypeActiveFlag(int chargeTypeId, bool isActive)
        {
            return Call<ProcessOrganizerErrorCode>(nameof(UpdateChargeTypeActiveFlag), chargeTypeId, isActive);
        }

        /// <summary>direction -1 moves up, 1 down within the group.</summary>
        public ProcessOrganizerErrorCode UpdateChargeTypeSortOrder(int chargeTypeId, string chargeGroupCode, int direction)
        {
            // chargeGroupCode names the group within which the item moves. direction is passed
            // through unchecked, so any value other than -1 or 1 reaches the server as given.
            return Call<ProcessOrganizerErrorCode>(nameof(UpdateChargeTypeSortOrder), chargeTypeId, chargeGroupCode, direction);
        }

        public ProcessOrganizerErrorCode UpdateCourtActiveFlag(int? courtId, bool isActive)
        {
            // Unlike the other flag methods, courtId is int?, so a null id can be passed and is
            // sent as it is.
            return Call<ProcessOrganizerErrorCode>(nameof(UpdateCourtActiveFlag), courtId, isActive);
        }

        public ProcessOrganizerErrorCode UpdateDocumentTypeActiveFlag(int documentTypeId, bool isActive)
        {
            return Call<ProcessOrganizerErrorCode>(nameof(UpdateDocumentTypeActiveFlag), documentTypeId, isActive);
        }

        public ProcessOrganizerErrorCode UpdateLawFirmActiveFlag(int clientId, bool isActive)
        {
            return Call<ProcessOrganizerErrorCode>(nameof(UpdateLawFirmActiveFlag), clientId, isActive);
        }

        public ProcessOrganizerErrorCode UpdateLawFirmContactActiveFlag(int contactId, bool isActive)
        {
            return Call<ProcessOrganizerErrorCode>(nameof(UpdateLawFirmContactActiveFlag), contactId, isActive);
        }

        /// <summary>
        /// A contact's default and active flags are set by separate calls; this one sends only
        /// isDefault.
        /// </summary>
        public ProcessOrganizerErrorCode UpdateLawFirmContactDefaultFlag(int contactId, bool isDefault)
        {
            return Call<ProcessOrganizerErrorCode>(nameof(UpdateLawFirmContactDefaultFlag), contactId, isDefault);
        }

        public ProcessOrganizerErrorCode UpdateLookupActiveFlag(int lookupId, bool isActive)
        {
            return Call<ProcessOrganizerErrorCode>(nameof(UpdateLookupActiveFlag), lookupId, isActive);
        }

        /// <summary>direction -1 moves up, 1 down within the type.</summary>
        public ProcessOrganizerErrorCode UpdateLookupSortOrder(int lookupId, string lookupType, int direction)
        {
            // lookupType names the list within which the lookup moves, as chargeGroupCode does for
            // charge types. direction is sent unchecked.
            return Call<ProcessOrganizerErrorCode>(nameof(UpdateLookupSortOrder), lookupId, lookupType, direction);
        }

        public ProcessOrganizerErrorCode UpdatePaymentTypeActiveFlag(int paymentTypeId, bool isActive)
        {
            return Call<ProcessOrganizerErrorCode>(nameof(UpdatePaymentTypeActiveFlag), paymentTypeId, isActive);
        }

        /// <summary>direction -1 moves up, 1 down within the group.</summary>
        public ProcessOrganizerErrorCode UpdatePaymentTypeSortOrder(int paymentTypeId, string paymentGroup, int direction)
        {
            // paymentGroup names the group within which the payment type moves, and direction is
            // forwarded without a check.
            return Call<ProcessOrganizerErrorCode>(nameof(UpdatePaymentTypeSortOrder), paymentTypeId, paymentGroup, direction);
        }

        /// <summary>Makes the profile the company's default one.</summary>
        public ProcessOrganizerErrorCode UpdateProcessServerHeaderDefault(ProcessServerMapHeaderItem profile, bool isDefault, bool clearOtherDefaults)
        {
            // The whole profile object is sent, not an id. isDefault and clearOtherDefaults are
            // forwarded unchanged, and nothing here derives one from the other.
            return Call<ProcessOrganizerErrorCode>(nameof(UpdateProcessServerHeaderDefault), profile, isDefault, clearOtherDefaults);
        }

        public ProcessOrganizerErrorCode UpdateProcessTypeActiveFlag(int processTypeId, bool isActive)
        {
            return Call<ProcessOrganizerErrorCode>(nameof(UpdateProcessTypeActiveFlag), processTypeId, isActive);
        }

        public ProcessOrganizerErrorCode UpdateStateActiveFlag(int stateId, bool isActive)
        {
            return Call<ProcessOrganizerErrorCode>(nameof(UpdateStateActiveFlag), stateId, isActive);
        }

        public ProcessOrganizerErrorCode UpdateUserProfileActiveFlag(int userProfileId, bool isActive)
        {
            return Call<ProcessOrganizerErrorCode>(nameof(UpdateUserProfileActiveFlag), userProfileId, isActive);
        }

        /// <summary>
        /// The misspelt Addtributes is part of the operation name sent through nameof, so
        /// correcting the method name changes that name as well.
        /// </summary>
        public ProcessOrganizerErrorCode UpdateWorkOrderAddtributesActiveFlag(int attributeId, bool isActive)
        {
            return Call<ProcessOrganizerErrorCode>(nameof(UpdateWorkOrderAddtributesActiveFlag), attributeId, isActive);
        }
    }
}
