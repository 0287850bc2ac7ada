namespace RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer
{
    /// <summary>
    /// A role of the company's users.
    /// </summary>
    public class PORoleItem
    {
        public int RoleId { get; set; }
        public string RoleName { get; set; }
        public string Description { get; set; }
    }
}
