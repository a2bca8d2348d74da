namespace LORVAVEX.JalraNix.TaskService {
    
    /// <summary>
    /// A surveying task: the rover it was asked for and the id of the rover image to survey, the
    /// id that DallasService's GetMerImage takes.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class RoverImageMetaData {
        
        private int RoverIdField;
        
        private string ImageIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RoverId {
            get {
                return this.RoverIdField;
            }
            set {
                this.RoverIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImageId {
            get {
                return this.ImageIdField;
            }
            set {
                this.ImageIdField = value;
            }
        }
    }
}
