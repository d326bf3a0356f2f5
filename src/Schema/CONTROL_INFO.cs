/*
 * Maps document control data, such as the automatic-processing stop flag, generator, generation
 * date and MIME root, as plain strings.
 */
namespace AlleLio.Documents.Invoice.OpenTrans.Schema
{
  using System.Xml.Serialization;


  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class CONTROL_INFO
  {

    public string STOP_AUTOMATIC_PROCESSING;

    public string GENERATOR_INFO;

    public string GENERATION_DATE;

    public string MIME_ROOT;
  }
}
