/*
 * Builds a set-folder-field update (zazed) from XML. A Folder, TasksFolder, CalendarFolder,
 * ContactsFolder or SearchFolder element is parsed by its own deserializer over a subtree reader,
 * and all five write the same zunwt field. Any other element or attribute is passed to the sgnwk
 * deserializer. Folder-kind deserializers are fetched by name when met, while the sgnwk one is
 * fetched once in the constructor.
 */
using System;
using Rebex;
using System.Xml;
using gnyis;

namespace gnyis {
    internal class SetFolderFieldDeserializer : zfvls < zazed > {

        private sgnwk baseDeserializer;
        /// <summary>
        /// These hold the deserializer last fetched for each folder kind and are reassigned on each
        /// match.
        /// </summary>
        private cvdaa folderDeserializer;
        private phtpi tasksFolderDeserializer;
        private bghox calendarFolderDeserializer;
        private ozgic contactsFolderDeserializer;
        private eoxja searchFolderDeserializer;

        public static SetFolderFieldDeserializer GetInstance ( string name ) {

            SetFolderFieldDeserializer instance = ldtsy . mchvn<SetFolderFieldDeserializer> ( name ) ; if ( instance == null ) { instance = new SetFolderFieldDeserializer ( name ) ; ldtsy . pqxye ( instance ) ; }

            return instance ; }

        /// <summary>
        /// Only baseDeserializer is set here, via sgnwk.pvycm with a null name.
        /// </summary>
        public SetFolderFieldDeserializer ( string name ): base(name) { baseDeserializer = sgnwk . pvycm ( null ) ; }
        public override void sblzi(XmlReader reader, zazed target) {

            if ( qlyhz ( reader ) ) { dspjo ( reader ) ; }

            do { if ( reader . NodeType == XmlNodeType . Element || reader . NodeType == XmlNodeType . Attribute ) { 
                
                switch ( reader . LocalName ) { 

                case "Folder" : 
                    
                    folderDeserializer = cvdaa . pkelp ( "Folder" ) ;
                    // ReadSubtree limits vynbh to the Folder element and its descendants. fpeku
                    // then runs on the outer reader with the element name, the same pattern as the
                    // cases below.
                    target . zunwt = folderDeserializer . vynbh ( reader . ReadSubtree ( ) ) ; fpeku ( reader, "Folder" ) ;
                    
                    break;
                case "TasksFolder" : 
                    
                    tasksFolderDeserializer = phtpi . hkqhe ( "TasksFolder" ) ;
                    // Each folder kind writes zunwt, so with two folder elements the later one
                    // replaces the earlier.
                    target . zunwt = tasksFolderDeserializer . vynbh ( reader . ReadSubtree ( ) ) ; fpeku ( reader, "TasksFolder" ) ;
                    
                    break;
                case "CalendarFolder" : 
                    
                    calendarFolderDeserializer = bghox . olpav ( "CalendarFolder" ) ;
                    target . zunwt = calendarFolderDeserializer . vynbh ( reader . ReadSubtree ( ) ) ; fpeku ( reader, "CalendarFolder" ) ;
                    
                    break;
                case "ContactsFolder" : 
                    
                    contactsFolderDeserializer = ozgic . elooc ( "ContactsFolder" ) ;
                    target . zunwt = contactsFolderDeserializer . vynbh ( reader . ReadSubtree ( ) ) ; fpeku ( reader, "ContactsFolder" ) ;
                    
                    break;
                case "SearchFolder" : 
                    
                    searchFolderDeserializer = eoxja . voqud ( "SearchFolder" ) ;
                    target . zunwt = searchFolderDeserializer . vynbh ( reader . ReadSubtree ( ) ) ; fpeku ( reader, "SearchFolder" ) ;
                    
                    break;
                // Names not matched above are handled by sgnwk.sblzi on the same reader.
                default: baseDeserializer . sblzi ( reader, target ) ; break ; } } if ( rvymr ) { dspjo ( reader ) ; } } while ( kqgdt ( reader ) ) ; } } }
