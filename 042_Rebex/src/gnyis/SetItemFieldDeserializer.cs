/*
 * Builds a set-item-field update (fbhtn) from XML. Eleven element names, from Message to Task,
 * each have their own deserializer that parses the element over a subtree reader, and every one
 * writes the same vropb field. Any other element or attribute is passed to the kbhmu deserializer.
 * The kind-specific deserializers are fetched by name when their element is met, while the kbhmu
 * one is fetched once in the constructor.
 */
using System;
using Rebex;
using System.Xml;
using gnyis;

namespace gnyis {
    internal class SetItemFieldDeserializer : zfvls < fbhtn > {

        /// <summary>
        /// Fallback for every name without its own case below, kept across calls.
        /// </summary>
        private kbhmu baseDeserializer;
        /// <summary>
        /// Each of these fields holds the deserializer last fetched for its element name; none is
        /// set in the constructor.
        /// </summary>
        private qsbmg messageDeserializer;
        private fzndd calendarItemDeserializer;
        private zuclf contactDeserializer;
        private zgasf distributionListDeserializer;
        private ddgab itemDeserializer;
        private igybd meetingCancellationDeserializer;
        private wzobo meetingMessageDeserializer;
        private zqzxb meetingRequestDeserializer;
        private rhqje meetingResponseDeserializer;
        private pdgfy postItemDeserializer;
        private ttjuq taskDeserializer;

        public static SetItemFieldDeserializer GetInstance ( string name ) {

            SetItemFieldDeserializer instance = ldtsy . mchvn<SetItemFieldDeserializer> ( name ) ; if ( instance == null ) { instance = new SetItemFieldDeserializer ( name ) ; ldtsy . pqxye ( instance ) ; }

            return instance ; }

        /// <summary>
        /// Only baseDeserializer is set here, via kbhmu.bzbmz with a null name.
        /// </summary>
        public SetItemFieldDeserializer ( string name ): base(name) { baseDeserializer = kbhmu . bzbmz ( null ) ; }
        public override void sblzi(XmlReader reader, fbhtn target) {

            if ( qlyhz ( reader ) ) { dspjo ( reader ) ; }

            // Only Element and Attribute nodes reach the switch; other node kinds go straight to
            // the rvymr check.
            do { if ( reader . NodeType == XmlNodeType . Element || reader . NodeType == XmlNodeType . Attribute ) { 
                
                switch ( reader . LocalName ) { 

                case "Message" : 
                    
                    messageDeserializer = qsbmg . tottu ( "Message" ) ;
                    // ReadSubtree confines vynbh to the Message element and its descendants. fpeku
                    // is then called on the outer reader with the same name, a pattern every case
                    // below repeats.
                    target . vropb = messageDeserializer . vynbh ( reader . ReadSubtree ( ) ) ; fpeku ( reader, "Message" ) ;
                    
                    break;
                case "CalendarItem" : 
                    
                    calendarItemDeserializer = fzndd . glydl ( "CalendarItem" ) ;
                    // All cases assign vropb, so a second item element replaces the first. For
                    // Message followed by Task, vropb ends up holding the Task result.
                    target . vropb = calendarItemDeserializer . vynbh ( reader . ReadSubtree ( ) ) ; fpeku ( reader, "CalendarItem" ) ;
                    
                    break;
                case "Contact" : 
                    
                    contactDeserializer = zuclf . lvpdu ( "Contact" ) ;
                    target . vropb = contactDeserializer . vynbh ( reader . ReadSubtree ( ) ) ; fpeku ( reader, "Contact" ) ;
                    
                    break;
                case "DistributionList" : 
                    
                    distributionListDeserializer = zgasf . tfwyc ( "DistributionList" ) ;
                    target . vropb = distributionListDeserializer . vynbh ( reader . ReadSubtree ( ) ) ; fpeku ( reader, "DistributionList" ) ;
                    
                    break;
                case "Item" : 
                    
                    itemDeserializer = ddgab . mgszp ( "Item" ) ;
                    // LocalName ignores any namespace prefix, so t:Item and Item both reach this
                    // case.
                    target . vropb = itemDeserializer . vynbh ( reader . ReadSubtree ( ) ) ; fpeku ( reader, "Item" ) ;
                    
                    break;
                case "MeetingCancellation" : 
                    
                    meetingCancellationDeserializer = igybd . jcsyw ( "MeetingCancellation" ) ;
                    target . vropb = meetingCancellationDeserializer . vynbh ( reader . ReadSubtree ( ) ) ; fpeku ( reader, "MeetingCancellation" ) ;
                    
                    break;
                case "MeetingMessage" : 
                    
                    meetingMessageDeserializer = wzobo . hrbzx ( "MeetingMessage" ) ;
                    target . vropb = meetingMessageDeserializer . vynbh ( reader . ReadSubtree ( ) ) ; fpeku ( reader, "MeetingMessage" ) ;
                    
                    break;
                case "MeetingRequest" : 
                    
                    meetingRequestDeserializer = zqzxb . xprsj ( "MeetingRequest" ) ;
                    target . vropb = meetingRequestDeserializer . vynbh ( reader . ReadSubtree ( ) ) ; fpeku ( reader, "MeetingRequest" ) ;
                    
                    break;
                case "MeetingResponse" : 
                    
                    meetingResponseDeserializer = rhqje . fdtjh ( "MeetingResponse" ) ;
                    target . vropb = meetingResponseDeserializer . vynbh ( reader . ReadSubtree ( ) ) ; fpeku ( reader, "MeetingResponse" ) ;
                    
                    break;
                case "PostItem" : 
                    
                    postItemDeserializer = pdgfy . ideuv ( "PostItem" ) ;
                    target . vropb = postItemDeserializer . vynbh ( reader . ReadSubtree ( ) ) ; fpeku ( reader, "PostItem" ) ;
                    
                    break;
                case "Task" : 
                    
                    taskDeserializer = ttjuq . cnntw ( "Task" ) ;
                    target . vropb = taskDeserializer . vynbh ( reader . ReadSubtree ( ) ) ; fpeku ( reader, "Task" ) ;
                    
                    break;
                // A name that matches none of the eleven cases goes to kbhmu.sblzi, which works on
                // the same reader.
                default: baseDeserializer . sblzi ( reader, target ) ; break ; } } if ( rvymr ) { dspjo ( reader ) ; } } while ( kqgdt ( reader ) ) ; } } }
