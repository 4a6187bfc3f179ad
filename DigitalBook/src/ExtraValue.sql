create table StudyPage (StudyDate string, Page int);
