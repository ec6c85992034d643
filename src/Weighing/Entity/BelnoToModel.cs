/*
 * Holds configuration values, each property paired through an Option attribute with a key name,
 * and each backing field starts with a built-in default that stays in effect until the property is
 * set.
 */
namespace Weighing.Entity
{
    public class BelnoToModel : SettingModel
    {
        private string kafka_BootstrapServers = "127.0.0.1";
        [Option("Kafka_BootstrapServers")]
        public string Kafka_BootstrapServers { get => kafka_BootstrapServers; set => kafka_BootstrapServers = value; }

        private string kafka_SaslUserName = "admin";
        /// <summary>
        /// The key here is spelled Kafka_SaslUsername, with a lower-case n, unlike the property
        /// name, so renaming either one separately changes which key is paired with this property.
        /// </summary>
        [Option("Kafka_SaslUsername")]
        public string Kafka_SaslUserName { get => kafka_SaslUserName; set => kafka_SaslUserName = value; }

        private string kafka_SaslPassword = "admin";
        [Option("Kafka_SaslPassword")]
        public string Kafka_SaslPassword { get => kafka_SaslPassword; set => kafka_SaslPassword = value; }

        private string kafka_Producer_Topic = "dev_datahubsrc_weighing";
        [Option("Kafka_Producer_Topic")]
        public string Kafka_Producer_Topic { get => kafka_Producer_Topic; set => kafka_Producer_Topic = value; }

        private string deviceNumber = "HBSZ2302290022";
        [Option("DeviceNumber")]
        public string DeviceNumber { get => deviceNumber; set => deviceNumber = value; }
    }
}
