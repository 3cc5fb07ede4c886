/*
 * Reads and writes companies and branches. Creates and updates send field dictionaries as the JSON
 * body and return false after showing the server's error.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Models;

namespace elevator_desktop.Services
{
    public class CompanyService : BaseService
    {
        public Task<List<Company>> GetCompanies() => GetList<Company>("desktop/companies");
        public Task<Company> GetCompany(int id) => GetData<Company>($"desktop/companies/{id}");
        public Task<bool> CreateCompany(Dictionary<string, object> data) => PostData("desktop/companies", data);
        public Task<bool> UpdateCompany(int id, Dictionary<string, object> data) => PutData($"desktop/companies/{id}", data);

        /// <summary>
        /// Branches are also fetched from this same route by TreasuryService.GetDependencies.
        /// </summary>
        public Task<List<Branch>> GetBranches() => GetList<Branch>("desktop/branches");
        public Task<bool> CreateBranch(Dictionary<string, object> data) => PostData("desktop/branches", data);
        public Task<bool> UpdateBranch(int id, Dictionary<string, object> data) => PutData($"desktop/branches/{id}", data);
    }
}
