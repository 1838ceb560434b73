namespace ZendeLia.QuareRen.Properties {
    public partial class Resources {
        
        public static System.Drawing.Bitmap factory_d_256x {
            get {
                object obj = ResourceManager.GetObject("factory_d_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_d_32x {
            get {
                object obj = ResourceManager.GetObject("factory_d_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_d_64x {
            get {
                object obj = ResourceManager.GetObject("factory_d_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_e_128x {
            get {
                object obj = ResourceManager.GetObject("factory_e_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_e_16x {
            get {
                object obj = ResourceManager.GetObject("factory_e_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_e_256x {
            get {
                object obj = ResourceManager.GetObject("factory_e_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_e_32x {
            get {
                object obj = ResourceManager.GetObject("factory_e_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_e_64x {
            get {
                object obj = ResourceManager.GetObject("factory_e_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_f_128x {
            get {
                object obj = ResourceManager.GetObject("factory_f_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_f_16x {
            get {
                object obj = ResourceManager.GetObject("factory_f_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_f_256x {
            get {
                object obj = ResourceManager.GetObject("factory_f_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_f_32x {
            get {
                object obj = ResourceManager.GetObject("factory_f_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_f_64x {
            get {
                object obj = ResourceManager.GetObject("factory_f_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_g_128x {
            get {
                object obj = ResourceManager.GetObject("factory_g_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_g_16x {
            get {
                object obj = ResourceManager.GetObject("factory_g_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_g_256x {
            get {
                object obj = ResourceManager.GetObject("factory_g_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_g_32x {
            get {
                object obj = ResourceManager.GetObject("factory_g_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_g_64x {
            get {
                object obj = ResourceManager.GetObject("factory_g_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_h_128x {
            get {
                object obj = ResourceManager.GetObject("factory_h_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_h_16x {
            get {
                object obj = ResourceManager.GetObject("factory_h_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_h_256x {
            get {
                object obj = ResourceManager.GetObject("factory_h_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_h_32x {
            get {
                object obj = ResourceManager.GetObject("factory_h_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_h_64x {
            get {
                object obj = ResourceManager.GetObject("factory_h_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_i_128x {
            get {
                object obj = ResourceManager.GetObject("factory_i_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_i_16x {
            get {
                object obj = ResourceManager.GetObject("factory_i_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_i_256x {
            get {
                object obj = ResourceManager.GetObject("factory_i_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_i_32x {
            get {
                object obj = ResourceManager.GetObject("factory_i_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_i_64x {
            get {
                object obj = ResourceManager.GetObject("factory_i_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_j_128x {
            get {
                object obj = ResourceManager.GetObject("factory_j_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_j_16x {
            get {
                object obj = ResourceManager.GetObject("factory_j_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_j_256x {
            get {
                object obj = ResourceManager.GetObject("factory_j_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_j_32x {
            get {
                object obj = ResourceManager.GetObject("factory_j_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_j_64x {
            get {
                object obj = ResourceManager.GetObject("factory_j_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_k_128x {
            get {
                object obj = ResourceManager.GetObject("factory_k_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_k_16x {
            get {
                object obj = ResourceManager.GetObject("factory_k_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_k_256x {
            get {
                object obj = ResourceManager.GetObject("factory_k_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_k_32x {
            get {
                object obj = ResourceManager.GetObject("factory_k_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap factory_k_64x {
            get {
                object obj = ResourceManager.GetObject("factory_k_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fan_128x {
            get {
                object obj = ResourceManager.GetObject("fan_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fan_16x {
            get {
                object obj = ResourceManager.GetObject("fan_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fan_256x {
            get {
                object obj = ResourceManager.GetObject("fan_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fan_32x {
            get {
                object obj = ResourceManager.GetObject("fan_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fan_64x {
            get {
                object obj = ResourceManager.GetObject("fan_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fax_machine_128x {
            get {
                object obj = ResourceManager.GetObject("fax_machine_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fax_machine_16x {
            get {
                object obj = ResourceManager.GetObject("fax_machine_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fax_machine_256x {
            get {
                object obj = ResourceManager.GetObject("fax_machine_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fax_machine_32x {
            get {
                object obj = ResourceManager.GetObject("fax_machine_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fax_machine_64x {
            get {
                object obj = ResourceManager.GetObject("fax_machine_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap feeding_bottle_128x {
            get {
                object obj = ResourceManager.GetObject("feeding_bottle_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap feeding_bottle_16x {
            get {
                object obj = ResourceManager.GetObject("feeding_bottle_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap feeding_bottle_256x {
            get {
                object obj = ResourceManager.GetObject("feeding_bottle_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap feeding_bottle_32x {
            get {
                object obj = ResourceManager.GetObject("feeding_bottle_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap feeding_bottle_64x {
            get {
                object obj = ResourceManager.GetObject("feeding_bottle_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap film_128x {
            get {
                object obj = ResourceManager.GetObject("film_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap film_16x {
            get {
                object obj = ResourceManager.GetObject("film_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap film_256x {
            get {
                object obj = ResourceManager.GetObject("film_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap film_32x {
            get {
                object obj = ResourceManager.GetObject("film_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap film_64x {
            get {
                object obj = ResourceManager.GetObject("film_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap film_cartridge_128x {
            get {
                object obj = ResourceManager.GetObject("film_cartridge_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap film_cartridge_16x {
            get {
                object obj = ResourceManager.GetObject("film_cartridge_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap film_cartridge_256x {
            get {
                object obj = ResourceManager.GetObject("film_cartridge_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap film_cartridge_32x {
            get {
                object obj = ResourceManager.GetObject("film_cartridge_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap film_cartridge_64x {
            get {
                object obj = ResourceManager.GetObject("film_cartridge_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap find_128x {
            get {
                object obj = ResourceManager.GetObject("find_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap find_16x {
            get {
                object obj = ResourceManager.GetObject("find_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap find_256x {
            get {
                object obj = ResourceManager.GetObject("find_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap find_32x {
            get {
                object obj = ResourceManager.GetObject("find_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap find_64x {
            get {
                object obj = ResourceManager.GetObject("find_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fingerprint_128x {
            get {
                object obj = ResourceManager.GetObject("fingerprint_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fingerprint_16x {
            get {
                object obj = ResourceManager.GetObject("fingerprint_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fingerprint_256x {
            get {
                object obj = ResourceManager.GetObject("fingerprint_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fingerprint_32x {
            get {
                object obj = ResourceManager.GetObject("fingerprint_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fingerprint_64x {
            get {
                object obj = ResourceManager.GetObject("fingerprint_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fire_128x {
            get {
                object obj = ResourceManager.GetObject("fire_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fire_16x {
            get {
                object obj = ResourceManager.GetObject("fire_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fire_256x {
            get {
                object obj = ResourceManager.GetObject("fire_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fire_32x {
            get {
                object obj = ResourceManager.GetObject("fire_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fire_64x {
            get {
                object obj = ResourceManager.GetObject("fire_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fire_extinguisher_128x {
            get {
                object obj = ResourceManager.GetObject("fire_extinguisher_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fire_extinguisher_16x {
            get {
                object obj = ResourceManager.GetObject("fire_extinguisher_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fire_extinguisher_256x {
            get {
                object obj = ResourceManager.GetObject("fire_extinguisher_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fire_extinguisher_32x {
            get {
                object obj = ResourceManager.GetObject("fire_extinguisher_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fire_extinguisher_64x {
            get {
                object obj = ResourceManager.GetObject("fire_extinguisher_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fire_truck_128x {
            get {
                object obj = ResourceManager.GetObject("fire_truck_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fire_truck_16x {
            get {
                object obj = ResourceManager.GetObject("fire_truck_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fire_truck_256x {
            get {
                object obj = ResourceManager.GetObject("fire_truck_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fire_truck_32x {
            get {
                object obj = ResourceManager.GetObject("fire_truck_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fire_truck_64x {
            get {
                object obj = ResourceManager.GetObject("fire_truck_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap first_aid_box_128x {
            get {
                object obj = ResourceManager.GetObject("first_aid_box_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap first_aid_box_16x {
            get {
                object obj = ResourceManager.GetObject("first_aid_box_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap first_aid_box_256x {
            get {
                object obj = ResourceManager.GetObject("first_aid_box_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap first_aid_box_32x {
            get {
                object obj = ResourceManager.GetObject("first_aid_box_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap first_aid_box_64x {
            get {
                object obj = ResourceManager.GetObject("first_aid_box_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_128x {
            get {
                object obj = ResourceManager.GetObject("fish_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_16x {
            get {
                object obj = ResourceManager.GetObject("fish_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_256x {
            get {
                object obj = ResourceManager.GetObject("fish_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_32x {
            get {
                object obj = ResourceManager.GetObject("fish_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_64x {
            get {
                object obj = ResourceManager.GetObject("fish_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_a_128x {
            get {
                object obj = ResourceManager.GetObject("fish_a_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_a_16x {
            get {
                object obj = ResourceManager.GetObject("fish_a_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_a_256x {
            get {
                object obj = ResourceManager.GetObject("fish_a_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_a_32x {
            get {
                object obj = ResourceManager.GetObject("fish_a_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_a_64x {
            get {
                object obj = ResourceManager.GetObject("fish_a_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_b_128x {
            get {
                object obj = ResourceManager.GetObject("fish_b_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_b_16x {
            get {
                object obj = ResourceManager.GetObject("fish_b_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_b_256x {
            get {
                object obj = ResourceManager.GetObject("fish_b_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_b_32x {
            get {
                object obj = ResourceManager.GetObject("fish_b_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_b_64x {
            get {
                object obj = ResourceManager.GetObject("fish_b_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_bowl_128x {
            get {
                object obj = ResourceManager.GetObject("fish_bowl_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_bowl_16x {
            get {
                object obj = ResourceManager.GetObject("fish_bowl_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_bowl_256x {
            get {
                object obj = ResourceManager.GetObject("fish_bowl_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_bowl_32x {
            get {
                object obj = ResourceManager.GetObject("fish_bowl_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_bowl_64x {
            get {
                object obj = ResourceManager.GetObject("fish_bowl_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_c_128x {
            get {
                object obj = ResourceManager.GetObject("fish_c_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_c_16x {
            get {
                object obj = ResourceManager.GetObject("fish_c_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_c_256x {
            get {
                object obj = ResourceManager.GetObject("fish_c_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_c_32x {
            get {
                object obj = ResourceManager.GetObject("fish_c_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_c_64x {
            get {
                object obj = ResourceManager.GetObject("fish_c_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_d_128x {
            get {
                object obj = ResourceManager.GetObject("fish_d_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_d_16x {
            get {
                object obj = ResourceManager.GetObject("fish_d_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_d_256x {
            get {
                object obj = ResourceManager.GetObject("fish_d_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_d_32x {
            get {
                object obj = ResourceManager.GetObject("fish_d_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_d_64x {
            get {
                object obj = ResourceManager.GetObject("fish_d_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_e_128x {
            get {
                object obj = ResourceManager.GetObject("fish_e_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_e_16x {
            get {
                object obj = ResourceManager.GetObject("fish_e_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_e_256x {
            get {
                object obj = ResourceManager.GetObject("fish_e_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_e_32x {
            get {
                object obj = ResourceManager.GetObject("fish_e_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fish_e_64x {
            get {
                object obj = ResourceManager.GetObject("fish_e_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flag_checkered_128x {
            get {
                object obj = ResourceManager.GetObject("flag_checkered_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flag_checkered_16x {
            get {
                object obj = ResourceManager.GetObject("flag_checkered_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flag_checkered_256x {
            get {
                object obj = ResourceManager.GetObject("flag_checkered_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flag_checkered_32x {
            get {
                object obj = ResourceManager.GetObject("flag_checkered_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flag_checkered_64x {
            get {
                object obj = ResourceManager.GetObject("flag_checkered_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flag_pirate_128x {
            get {
                object obj = ResourceManager.GetObject("flag_pirate_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flag_pirate_16x {
            get {
                object obj = ResourceManager.GetObject("flag_pirate_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flag_pirate_256x {
            get {
                object obj = ResourceManager.GetObject("flag_pirate_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flag_pirate_32x {
            get {
                object obj = ResourceManager.GetObject("flag_pirate_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flag_pirate_64x {
            get {
                object obj = ResourceManager.GetObject("flag_pirate_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flag_usa_128x {
            get {
                object obj = ResourceManager.GetObject("flag_usa_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flag_usa_16x {
            get {
                object obj = ResourceManager.GetObject("flag_usa_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flag_usa_256x {
            get {
                object obj = ResourceManager.GetObject("flag_usa_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flag_usa_32x {
            get {
                object obj = ResourceManager.GetObject("flag_usa_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flag_usa_64x {
            get {
                object obj = ResourceManager.GetObject("flag_usa_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flash_yellow_128x {
            get {
                object obj = ResourceManager.GetObject("flash_yellow_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flash_yellow_16x {
            get {
                object obj = ResourceManager.GetObject("flash_yellow_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flash_yellow_256x {
            get {
                object obj = ResourceManager.GetObject("flash_yellow_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flash_yellow_32x {
            get {
                object obj = ResourceManager.GetObject("flash_yellow_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flash_yellow_64x {
            get {
                object obj = ResourceManager.GetObject("flash_yellow_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flashlight_128x {
            get {
                object obj = ResourceManager.GetObject("flashlight_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flashlight_16x {
            get {
                object obj = ResourceManager.GetObject("flashlight_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flashlight_256x {
            get {
                object obj = ResourceManager.GetObject("flashlight_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flashlight_32x {
            get {
                object obj = ResourceManager.GetObject("flashlight_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flashlight_64x {
            get {
                object obj = ResourceManager.GetObject("flashlight_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flasks_128x {
            get {
                object obj = ResourceManager.GetObject("flasks_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flasks_16x {
            get {
                object obj = ResourceManager.GetObject("flasks_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flasks_256x {
            get {
                object obj = ResourceManager.GetObject("flasks_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flasks_32x {
            get {
                object obj = ResourceManager.GetObject("flasks_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flasks_64x {
            get {
                object obj = ResourceManager.GetObject("flasks_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap floppy_disk_add_128x {
            get {
                object obj = ResourceManager.GetObject("floppy_disk_add_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap floppy_disk_add_16x {
            get {
                object obj = ResourceManager.GetObject("floppy_disk_add_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap floppy_disk_add_256x {
            get {
                object obj = ResourceManager.GetObject("floppy_disk_add_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap floppy_disk_add_32x {
            get {
                object obj = ResourceManager.GetObject("floppy_disk_add_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap floppy_disk_add_64x {
            get {
                object obj = ResourceManager.GetObject("floppy_disk_add_64x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap floppy_disk_yellow_128x {
            get {
                object obj = ResourceManager.GetObject("floppy_disk_yellow_128x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap floppy_disk_yellow_16x {
            get {
                object obj = ResourceManager.GetObject("floppy_disk_yellow_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap floppy_disk_yellow_256x {
            get {
                object obj = ResourceManager.GetObject("floppy_disk_yellow_256x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
