#nullable disable

namespace Elsaria.Identity.Client
{
    /// <summary> Model factory for models. </summary>
    public static class UwIdentityApiModelFactory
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
        /// <returns> A new <see cref="ADProvisioningPerson"/> instance for mocking. </returns>
        public static ADProvisioningPerson ADProvisioningPerson(string pvi = null, string firstName = null, string middleName = null, string lastName = null, string emplId = null, string namePrivate = null, string jobTitle = null, string udds = null, string division = null, string department = null, string subdepartment = null, string currentCredential = null, string netid = null, string campusAddrLine1 = null, string campusAddrLine2 = null, string campusRoomNum = null, string city = null, string state = null, string postalCode = null, string campusPhone = null, string emailAddress = null, string emailPrivate = null)
        {
            // Every parameter is a string, so the arguments must stay in the same order as the
            // constructor's parameters. A swap, such as city and state, still compiles and quietly
            // fills the wrong fields. Each argument defaults to null, so a test names only the
            // fields it checks, e.g. ADProvisioningPerson(netid: "abc") leaves the other
            // twenty-one fields null.
            return new ADProvisioningPerson(pvi, firstName, middleName, lastName, emplId, namePrivate, jobTitle, udds, division, department, subdepartment, currentCredential, netid, campusAddrLine1, campusAddrLine2, campusRoomNum, city, state, postalCode, campusPhone, emailAddress, emailPrivate);
        }
    }
}
