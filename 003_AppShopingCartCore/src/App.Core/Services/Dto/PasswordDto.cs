using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Dto
{
    public class PasswordDto
    {
        /// <summary>
        /// Actual password of the user
        /// </summary>
        [JsonProperty("current_password")]
        public string OldPassword { get; set; }

        /// <summary>
        /// New password of the user
        /// </summary>
        [JsonProperty("new_password")]
        public string NewPassword { get; set; }

        /// <summary>
        /// New password of the user again
        /// </summary>
        [JsonProperty("new_password_confirm")]
        public string NewPasswordConfirm { get; set; }
    }
}
