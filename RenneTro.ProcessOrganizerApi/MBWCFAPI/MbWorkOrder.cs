/*
 * Wraps the server's work-order operations. Each method sends the operation named after itself,
 * via nameof, through the inherited Call or CallOut, with its own parameters as the arguments in
 * order. The Load methods fill a work order, its persons served, its persons to serve and its
 * attribute links one by one. CopyToWorkOrderAllItem bundles those pieces for SaveWoAll, and
 * CopyToWorkOrderItem takes the work order back out of the bundle SaveWoAll returns. Every ref
 * parameter is overwritten with the reply's out slot 0, so callers must keep using the ref
 * variable after the call.
 */
using System;
using System.Collections.Generic;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;

namespace RenneTro.ProcessOrganizerApi.MBWCFAPI
{
    /// <summary>
    /// Loading and saving work orders with their people to serve, service and attributes.
    /// </summary>
    public class MbWorkOrder : MbBasePoConnection
    {
        public MbWorkOrder()
        {
        }

        /// <summary>
        /// Hands the sign-in name, password, security client id and server address to the base
        /// connection. The parameterless constructor leaves all of them to the base class.
        /// </summary>
        public MbWorkOrder(string userName, string userPassword, int securityClientId, string serverUri)
            : base(userName, userPassword, securityClientId, serverUri)
        {
        }

        /// <summary>The work order with its people to serve and attribute links, as one record to save.</summary>
        public WorkOrderAllItem CopyToWorkOrderAllItem(WorkOrderItem workOrder, PersonToServeList personsToServe, WOAttributeLinkList attributeLinks)
        {
            // The work order's process state is also copied onto the bundle. With a null
            // workOrder, the ?. leaves the state null instead of throwing. Both lists go in
            // exactly as given, null included.
            return new WorkOrderAllItem
            {
                WorkOrder = workOrder,
                WorkOrderProcessState = workOrder?.WorkOrderProcessState,
                PersonToServeLst = personsToServe,
                WOAttributeLst = attributeLinks
            };
        }

        /// <summary>The work order part of a saved <see cref="WorkOrderAllItem"/>.</summary>
        public WorkOrderItem CopyToWorkOrderItem(WorkOrderAllItem workOrderAll)
        {
            // A null bundle yields null here, and the ?. keeps the check below from dereferencing
            // it.
            var workOrder = workOrderAll?.WorkOrder;
            // Only a non-null state from the bundle overwrites the work order's own state. A
            // bundle that comes back without a state leaves the work order's state as it was. The
            // returned object is the same instance the bundle holds, not a copy.
            if (workOrder != null && workOrderAll.WorkOrderProcessState != null)
            {
                workOrder.WorkOrderProcessState = workOrderAll.WorkOrderProcessState;
            }
            return workOrder;
        }

        public bool CanAccessWorkOrderAttachments(int workOrderId)
        {
            return Call<bool>(nameof(CanAccessWorkOrderAttachments), workOrderId);
        }

        public ProcessOrganizerErrorCode DeleteWorkOrder(int workOrderId, byte[] dataVersion)
        {
            // The version stamp goes through DataVersionConverter.ToToken. Null becomes JSON null,
            // up to 8 bytes become one big-endian number (bytes 01 00 give 256), and longer arrays
            // become base64 text.
            return Call<ProcessOrganizerErrorCode>(nameof(DeleteWorkOrder), workOrderId, DataVersionConverter.ToToken(dataVersion));
        }

        /// <summary>The next (or, with previous, the preceding) work order by number.</summary>
        public WOPrevNext FindNextWorkOrderNumber(int workOrderNumber, bool previous)
        {
            return Call<WOPrevNext>(nameof(FindNextWorkOrderNumber), workOrderNumber, previous);
        }

        public bool Load(ref WorkOrderItem workOrder, int securityClientId, int workOrderId)
        {
            // The current work order is sent as the first argument and is then replaced by what
            // the reply holds in out slot 0. Read the loaded data from the ref variable, not from
            // an older reference. The three Load methods below follow the same pattern.
            var reply = CallOut<bool>(nameof(Load), workOrder, securityClientId, workOrderId);
            workOrder = reply.Out(0, workOrder);
            return reply.Value;
        }

        public bool LoadPersonServed(ref PersonServedList personServedList, int securityClientId, int workOrderId)
        {
            var reply = CallOut<bool>(nameof(LoadPersonServed), personServedList, securityClientId, workOrderId);
            personServedList = reply.Out(0, personServedList);
            return reply.Value;
        }

        public bool LoadPts(ref PersonToServeList personToServeList, int securityClientId, int workOrderId)
        {
            var reply = CallOut<bool>(nameof(LoadPts), personToServeList, securityClientId, workOrderId);
            personToServeList = reply.Out(0, personToServeList);
            return reply.Value;
        }

        public bool LoadWoAttributeLink(ref WOAttributeLinkList attributeLinkList, int securityClientId, int workOrderId)
        {
            var reply = CallOut<bool>(nameof(LoadWoAttributeLink), attributeLinkList, securityClientId, workOrderId);
            attributeLinkList = reply.Out(0, attributeLinkList);
            return reply.Value;
        }

        public ProcessOrganizerErrorCode SavePersonServed(ref PersonServedList personServedList, int workOrderId)
        {
            // The list is sent with the work order id. The returned error code is the outcome, and
            // the list is replaced from out slot 0 of the reply.
            var reply = CallOut<ProcessOrganizerErrorCode>(nameof(SavePersonServed), personServedList, workOrderId);
            personServedList = reply.Out(0, personServedList);
            return reply.Value;
        }

        public ProcessOrganizerErrorCode SaveWoAll(ref WorkOrderAllItem workOrderAll)
        {
            // The whole bundle, as built by CopyToWorkOrderAllItem, is the only argument. After
            // the ref variable is replaced, CopyToWorkOrderItem can pull the work order out of it.
            var reply = CallOut<ProcessOrganizerErrorCode>(nameof(SaveWoAll), workOrderAll);
            workOrderAll = reply.Out(0, workOrderAll);
            return reply.Value;
        }

        /// <summary>The work order's id, or -1 when there is no such work order.</summary>
        public int ValidateWorkOrderNumber(int workOrderNumber)
        {
            return Call<int>(nameof(ValidateWorkOrderNumber), workOrderNumber);
        }
    }
}
