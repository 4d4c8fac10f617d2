using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel.Shared;

namespace Zaldazo.Backend.Service.ServiceModel
{
}
