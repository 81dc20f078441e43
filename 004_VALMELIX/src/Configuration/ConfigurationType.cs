/*
 * Groups two public enum fields selecting application type and scheme type.
 */
namespace VALMELIX.Configuration
{
    public class ConfigurationType
    {
        public ApplicationTypeEnum ApplicationType;
        public SchemeTypeEnum SchemeType;
    }
    
}
