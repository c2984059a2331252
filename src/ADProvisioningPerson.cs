#nullable disable

using System.Text.Json;

namespace Elsaria.Identity.Client
{
    /// <summary> A person as the UwIdentityApi returns one. </summary>
    public class ADProvisioningPerson
    {
        /// <summary> Initializes a new instance of ADProvisioningPerson. </summary>
        /// <param name="pvi"> PVI uniquely identifes a person within UW-IT. </param>
        /// <param name="firstName"> FirstName. </param>
        /// <param name="middleName"> MiddleName. </param>
        /// <param name="lastName"> LastName. </param>
        /// <param name="emplId"> EmplId. </param>
        /// <param name="namePrivate"> NamePrivate. </param>
        /// <param name="jobTitle"> JobTitle. </param>
        /// <param name="udds"> UDDS. </param>
        /// <param name="division"> Division. </param>
        /// <param name="department"> Department. </param>
        /// <param name="subdepartment"> Subdepartment. </param>
        /// <param name="currentCredential"> CurrentCredential. </param>
        /// <param name="netid"> NetID. </param>
        /// <param name="campusAddrLine1"> CampusAddrLine1. </param>
        /// <param name="campusAddrLine2"> CampusAddrLine2. </param>
        /// <param name="campusRoomNum"> CampusRoomNum. </param>
        /// <param name="city"> City. </param>
        /// <param name="state"> State. </param>
        /// <param name="postalCode"> PostalCode. </param>
        /// <param name="campusPhone"> CampusPhone. </param>
        /// <param name="emailAddress"> EmailAddress. </param>
        /// <param name="emailPrivate"> EmailPrivate. </param>
        internal ADProvisioningPerson(string pvi, string firstName, string middleName, string lastName, string emplId, string namePrivate, string jobTitle, string udds, string division, string department, string subdepartment, string currentCredential, string netid, string campusAddrLine1, string campusAddrLine2, string campusRoomNum, string city, string state, string postalCode, string campusPhone, string emailAddress, string emailPrivate)
        {
            Pvi = pvi;
            FirstName = firstName;
            MiddleName = middleName;
            LastName = lastName;
            EmplId = emplId;
            NamePrivate = namePrivate;
            JobTitle = jobTitle;
            Udds = udds;
            Division = division;
            Department = department;
            Subdepartment = subdepartment;
            CurrentCredential = currentCredential;
            Netid = netid;
            CampusAddrLine1 = campusAddrLine1;
            CampusAddrLine2 = campusAddrLine2;
            CampusRoomNum = campusRoomNum;
            City = city;
            State = state;
            PostalCode = postalCode;
            CampusPhone = campusPhone;
            EmailAddress = emailAddress;
            EmailPrivate = emailPrivate;
        }

        /// <summary> PVI uniquely identifes a person within UW-IT. </summary>
        public string Pvi { get; }

        /// <summary> FirstName. </summary>
        public string FirstName { get; }

        /// <summary> MiddleName. </summary>
        public string MiddleName { get; }

        /// <summary> LastName. </summary>
        public string LastName { get; }

        /// <summary> EmplId. </summary>
        public string EmplId { get; }

        /// <summary> NamePrivate. </summary>
        public string NamePrivate { get; }

        /// <summary> JobTitle. </summary>
        public string JobTitle { get; }

        /// <summary> UDDS. </summary>
        public string Udds { get; }

        /// <summary> Division. </summary>
        public string Division { get; }

        /// <summary> Department. </summary>
        public string Department { get; }

        /// <summary> Subdepartment. </summary>
        public string Subdepartment { get; }

        /// <summary> CurrentCredential. </summary>
        public string CurrentCredential { get; }

        /// <summary> NetID. </summary>
        public string Netid { get; }

        /// <summary> CampusAddrLine1. </summary>
        public string CampusAddrLine1 { get; }

        /// <summary> CampusAddrLine2. </summary>
        public string CampusAddrLine2 { get; }

        /// <summary> CampusRoomNum. </summary>
        public string CampusRoomNum { get; }

        /// <summary> City. </summary>
        public string City { get; }

        /// <summary> State. </summary>
        public string State { get; }

        /// <summary> PostalCode. </summary>
        public string PostalCode { get; }

        /// <summary> CampusPhone. </summary>
        public string CampusPhone { get; }

        /// <summary> EmailAddress. </summary>
        public string EmailAddress { get; }

        /// <summary> EmailPrivate. </summary>
        public string EmailPrivate { get; }

        /// <summary> Reads a person from a JSON object; an absent or null property reads as null. </summary>
        internal static ADProvisioningPerson DeserializeADProvisioningPerson(JsonElement element)
        {
            string Read(string name) => element.TryGetProperty(name, out JsonElement value) ? value.GetString() : null;
            return new ADProvisioningPerson(Read("pvi"), Read("firstName"), Read("middleName"), Read("lastName"), Read("emplId"), Read("namePrivate"), Read("jobTitle"), Read("udds"), Read("division"), Read("department"), Read("subdepartment"), Read("currentCredential"), Read("netid"), Read("campusAddrLine1"), Read("campusAddrLine2"), Read("campusRoomNum"), Read("city"), Read("state"), Read("postalCode"), Read("campusPhone"), Read("emailAddress"), Read("emailPrivate"));
        }
    }
}
