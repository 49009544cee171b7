using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Members take implicit values counting up from 0 in declaration order, so inserting, removing
    /// or reordering an entry shifts every later slot index.
    /// </summary>
    public enum i_offset
    {
        i_transducer_type,
        i_ping_interval,
        i_loop_current_changed,
        i_measurement_mode,
        i_four_twenty_loe_mode,
        i_start_count,
        i_stop_count,
        i_peak_count,
        i_gate_width_count,
        i_gate_start_count,
        i_gate_stop_count,
        i_fill_count,
        i_empty_count,
        i_echo_algorithm,
        i_material_type,
        i_current_gate_count,
        i_last_gate_position,
        i_echo_strength,
        i_gate_count_max,

        i_measurement_av_count,

        // LOE flag - Return of 1 = LOE detected
        i_loe_flag,
        // LOE timeout - Return of 1 = Timed out
        i_loe_timeout,
        // Fail-Safe-Mode  - Return of 1 = Enabled
        i_fail_safe_mode,

        i_error_code,

        // 4-20mA signaling current enabled or not
        i_current_signaling_enabled,

        i_echo_loss,

        i_noise_floor_low_point,

        i_side_clearance_count,

        i_noise_floor_offset,

        i_ping_interval_count,    // Used to calculate i_ping_interval

        /// <summary>
        /// Equals the number of slots before it, so it can size an array indexed by these members.
        /// </summary>
        i_last_variable         // must be last!!!

    };
}
